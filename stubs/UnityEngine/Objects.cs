// Stand-in for the engine's object model (Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour): a plain replacement with the engine's names, not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object compares equal to null and converts to false, as in the engine.
		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other && this == other; }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object o) { Engine.toDestroy.Add(o); }

		public static void DontDestroyOnLoad(Object o)
		{
			// Climbs to the root and keeps it, so a call on a child keeps the whole tree; Unity
			// honours this only for root objects and warns otherwise.
			Transform t = (o as GameObject ?? ((Component)o).gameObject).transform;
			while (t.parent != null) t = t.parent;
			t.gameObject.kept = true;
		}

		/// <summary>
		/// Only components are searched, so T as GameObject gives an empty array here, whereas
		/// Unity's FindObjectsOfType returns the active GameObjects.
		/// </summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> found = new List<T>();
			foreach (GameObject go in Engine.scene.ToArray())
				if (go.activeInHierarchy) found.AddRange(go.GetComponents<T>());
			return found.ToArray();
		}

		/// <summary>An active copy of the original's object, its components' field values and its
		/// children; references inside the copied tree point at the copies.</summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			bool held = Engine.building;
			Engine.building = true;
			GameObject copy = Copy(source, null, map);
			Engine.building = held;
			copy.name = source.name + "(Clone)";
			// The clone is made active even when the original was inactive; Unity keeps the
			// original's active state.
			copy.activeSelf = true;
			copy.transform.position = position;
			copy.transform.localRotation = rotation;
			// Only MonoBehaviour fields are redirected to the copies, and of collections only
			// generic lists; Unity also redirects references in every other copied component and
			// in arrays.
			foreach (Object o in map.Values)
				if (o is MonoBehaviour mb) Remap(mb, map);
			Engine.Activate(copy);
			return (T)map[original];
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf };
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.parentTransform = parent;
			if (parent != null) parent.children.Add(go.transform);
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			go.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component copy = c.Copy();
				copy.gameObject = go;
				go.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in source.transform.children)
				Copy(child.gameObject, go.transform, map);
			return go;
		}

		static void Remap(MonoBehaviour mb, Dictionary<Object, Object> map)
		{
			for (Type t = mb.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(mb);
					if (value is Object o && map.TryGetValue(o, out Object mapped))
						f.SetValue(mb, mapped);
					else if (value is IList list && f.FieldType.IsGenericType)
					{
						IList copy = (IList)Activator.CreateInstance(f.FieldType, list);
						for (int i = 0; i < copy.Count; i++)
							if (copy[i] is Object e && map.TryGetValue(e, out Object m)) copy[i] = m;
						f.SetValue(mb, copy);
					}
				}
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		internal bool prefab;
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; } = true;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.scene.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return !destroyed && !prefab && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!was && activeInHierarchy) Engine.Activate(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// No Awake or OnEnable runs here, unlike Unity, which calls them inside AddComponent
			// when the object is active.
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T t && !c.destroyed) return t;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
				if (c is T t && !c.destroyed) found.Add(t);
			return found.ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			T[] all = GetComponentsInChildren<T>();
			return all.Length > 0 ? all[0] : default(T);
		}

		/// <summary>Depth first, this object included, active objects only.</summary>
		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>();
			if (!activeInHierarchy) return found.ToArray();
			found.AddRange(GetComponents<T>());
			foreach (Transform child in transform.children)
				found.AddRange(child.gameObject.GetComponentsInChildren<T>());
			return found.ToArray();
		}

		/// <summary>Calls the method on every script of this object, as an animation event would.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour mb in GetComponents<MonoBehaviour>())
				Engine.Call(mb, methodName, value);
		}

		public static GameObject Find(string name)
		{
			return Engine.scene.Find(go => go.name == name && go.activeInHierarchy);
		}

		/// <summary>
		/// An undefined tag gives null here; Unity throws for a tag not in its tag list.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.scene.Find(go => go.tag == tag && go.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.scene.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		/// <summary>
		/// Only the getter is overridden, so setting name on a component writes the component's own
		/// field, which this getter never reads; Unity renames the GameObject.
		/// </summary>
		public override string name { get { return gameObject.name; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }

		internal virtual Component Copy() { return (Component)MemberwiseClone(); }
	}

	/// <summary>Plain 2D: world position = parent's world position + local position; rotation is
	/// about z only.</summary>
	public class Transform : Component
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Transform parent { get { return parentTransform; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		/// <summary>Keeps the world position, as the engine does by default.</summary>
		public void SetParent(Transform newParent)
		{
			Vector3 world = position;
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = newParent;
			if (newParent != null) newParent.children.Add(this);
			position = world;
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		float angle
		{
			get { return localRotation.eulerAngles.z + (parentTransform == null ? 0 : parentTransform.angle); }
		}

		public Vector3 eulerAngles
		{
			get { return Quaternion.Euler(0, 0, angle).eulerAngles; }
			set { localRotation = Quaternion.Euler(0, 0, value.z - (parentTransform == null ? 0 : parentTransform.angle)); }
		}

		public Vector3 right
		{
			get { float a = angle * Mathf.Deg2Rad; return new Vector3(Mathf.Cos(a), Mathf.Sin(a), 0); }
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (value && this is MonoBehaviour mb && mb.awoken && gameObject.activeInHierarchy && !Engine.building)
					Engine.Call(mb, "OnEnable");
			}
		}
	}

	public class Coroutine { }

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		internal bool live { get { return enabled && !destroyed && gameObject.activeInHierarchy; } }

		/// <summary>Runs the method to its first yield now; the rest runs after Update each
		/// frame, while this object stays active.</summary>
		public Coroutine StartCoroutine(string methodName)
		{
			Engine.StartRoutine(this, (IEnumerator)Engine.Method(GetType(), methodName).Invoke(this, null));
			return new Coroutine();
		}

		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.awoken = copy.started = false;
			return copy;
		}
	}
}
