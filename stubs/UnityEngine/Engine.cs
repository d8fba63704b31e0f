// Stand-in for the engine's player loop and scene loading: the host registers the code that builds
// scene 0, sets the pointer and steps frames and sends the scripts the engine's messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const double FrameTime = 1.0 / 60;
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Object> toDestroy = new List<Object>();
		internal static bool building;
		static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static readonly List<Routine> routines = new List<Routine>();
		static int sceneToLoad = -1;
		static double fixedClock;
		static bool pointer;
		static long frame;

		class Routine { public MonoBehaviour owner; public IEnumerator body; public double wakeAt; public long frame; }

		public static void RegisterScene(int index, Action build) { builders[index] = build; }

		/// <summary>Whether the pointer (mouse button 0, one touch) is down from the next frame on.</summary>
		public static void SetPointer(bool pressed) { pointer = pressed; }

		/// <summary>Marks an object the host made as a prefab: outside the scene until instantiated.</summary>
		public static GameObject MakePrefab(GameObject go)
		{
			go.prefab = true;
			RemoveTree(go);
			return go;
		}

		/// <summary>Destroys every object, kept ones too, and clears time and input: a fresh start.</summary>
		public static void Reset()
		{
			foreach (GameObject go in scene.ToArray()) Kill(go);
			toDestroy.Clear();
			routines.Clear();
			Physics2D.pairs.Clear();
			Time.timeScale = 1;
			pointer = false;
			Input.Set(false);
			sceneToLoad = -1;
			fixedClock = 0;
		}

		internal static void RequestLoad(int index) { sceneToLoad = index; }

		/// <summary>Destroys every object not kept, builds the scene, then sends Awake and OnEnable.</summary>
		public static void LoadScene(int index)
		{
			foreach (GameObject go in scene.ToArray())
				if (go.transform.parent == null && !go.kept) Kill(go);
			int first = scene.Count;
			building = true;
			builders[index]();
			building = false;
			foreach (GameObject go in scene.GetRange(first, scene.Count - first))
				if (go.transform.parent == null) Activate(go);
			FlushDestroys();
		}

		public static void Frame()
		{
			frame++;
			Input.Set(pointer);
			double dt = FrameTime * Time.timeScale;
			fixedClock += dt;
			while (fixedClock >= Time.fixedDeltaTime - 1e-9)
			{
				fixedClock -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				RunStarts();
				Send("FixedUpdate");
				Physics2D.Step(Time.fixedDeltaTime);
			}
			Time.deltaTime = (float)dt;
			Time.clock += dt;
			RunStarts();
			Send("Update");
			StepRoutines();
			Send("LateUpdate");
			FlushDestroys();
			if (sceneToLoad >= 0)
			{
				int index = sceneToLoad;
				sceneToLoad = -1;
				LoadScene(index);
			}
		}

		/// <summary>Sends a message (such as OnApplicationPause) to every live script.</summary>
		public static void SendToAll(string message, object value)
		{
			foreach (MonoBehaviour mb in Behaviours())
				if (mb.live) Call(mb, message, value);
		}

		internal static void SendTo(GameObject go, string message, object value)
		{
			foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
				if (mb.live) Call(mb, message, value);
		}

		/// <summary>Awake (once) and OnEnable to the scripts of an object that has just become active
		/// in the hierarchy, then to its active children.</summary>
		internal static void Activate(GameObject go)
		{
			if (building || !go.activeInHierarchy) return;
			foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
			{
				if (!mb.awoken)
				{
					mb.awoken = true;
					Call(mb, "Awake");
				}
				if (!go.activeInHierarchy) return;
				if (mb.enabled && !mb.destroyed) Call(mb, "OnEnable");
			}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf) Activate(child.gameObject);
		}

		/// <summary>A message method by name, private ones too.</summary>
		public static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo m))
				methods[(type, name)] = m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m;
		}

		/// <summary>Calls a message by name; an exception is printed and the frame goes on, as the
		/// engine logs it.</summary>
		internal static void Call(MonoBehaviour mb, string name, object value = null)
		{
			MethodInfo m = Method(mb.GetType(), name);
			if (m == null) return;
			try
			{
				m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine("exception: " + e.InnerException.GetType().Name + " in " + mb.GetType().Name + "." + name + ": " + e.InnerException.Message);
			}
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject go in scene.ToArray())
				all.AddRange(go.GetComponents<MonoBehaviour>());
			return all;
		}

		static void RunStarts()
		{
			List<MonoBehaviour> pending;
			do
			{
				pending = Behaviours().FindAll(mb => !mb.started && mb.awoken && mb.live);
				foreach (MonoBehaviour mb in pending)
				{
					if (mb.started || !mb.live) continue;
					mb.started = true;
					Call(mb, "Start");
				}
			} while (pending.Count > 0);
		}

		static void Send(string message)
		{
			foreach (MonoBehaviour mb in Behaviours())
				if (mb.started && mb.live) Call(mb, message);
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			if (Advance(r)) routines.Add(r);
		}

		static bool Advance(Routine r)
		{
			if (!r.body.MoveNext()) return false;
			r.wakeAt = Time.clock + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
			r.frame = frame;
			return true;
		}

		static void StepRoutines()
		{
			foreach (Routine r in routines.ToArray())
			{
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy)
					routines.Remove(r);
				else if (r.frame < frame && Time.clock >= r.wakeAt - 1e-9 && !Advance(r))
					routines.Remove(r);
			}
		}

		static void FlushDestroys()
		{
			foreach (Object o in toDestroy.ToArray())
			{
				if (o is GameObject go) Kill(go);
				else if (o is Component c)
				{
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			}
			toDestroy.Clear();
		}

		static void Kill(GameObject go)
		{
			foreach (Component c in go.components) c.destroyed = true;
			go.destroyed = true;
			foreach (Transform child in go.transform.children.ToArray()) Kill(child.gameObject);
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			scene.Remove(go);
		}

		static void RemoveTree(GameObject go)
		{
			scene.Remove(go);
			foreach (Transform child in go.transform.children) RemoveTree(child.gameObject);
		}
	}
}
