// Stand-in for the engine's UI (Text, Image, Slider, Button, ScrollRect) and its events: plain
// values the host prints and clicks.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction call) { listeners.Add(call); }
		/// <summary>Calls the listeners in the order they were added.</summary>
		public void Invoke() { foreach (UnityAction call in listeners.ToArray()) call(); }
	}

	public class UnityEvent<T0>
	{
		readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
		public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
		public void Invoke(T0 arg0) { foreach (UnityAction<T0> call in listeners.ToArray()) call(arg0); }
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Slider : Behaviour
	{
		public float minValue;
		public float maxValue = 1;
		float current;
		/// <summary>Kept within minValue..maxValue.</summary>
		public float value { get { return current; } set { current = System.Math.Clamp(value, minValue, maxValue); } }
	}

	public class Button : Behaviour
	{
		public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}

	public class ScrollRect : Behaviour
	{
		public class ScrollRectEvent : UnityEvent<Vector2> { }
		public ScrollRectEvent onValueChanged = new ScrollRectEvent();
		float position = 1;

		/// <summary>0 bottom .. 1 top; a change calls onValueChanged, as a drag does.</summary>
		public float verticalNormalizedPosition
		{
			get { return position; }
			set
			{
				float v = System.Math.Clamp(value, 0f, 1f);
				if (v == position) return;
				position = v;
				onValueChanged.Invoke(new Vector2(0, v));
			}
		}

		/// <summary>The stand-in has no scroll inertia to stop.</summary>
		public void StopMovement() { }
	}
}
