// The host's part of the engine stand-in: it plays the Unity player, running frames at 60 a second
// and feeding the pointer and keys, for example/ and tests/. Exceptions from scripts are not
// swallowed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		public const int FramesPerSecond = 60;

		// Where everything that the stand-ins print goes.
		public static TextWriter Output = Console.Out;

		public static int frameCount { get; private set; }

		static readonly List<GameObject> scene = new List<GameObject>();
		static readonly Dictionary<string, List<GameObject>> byName = new Dictionary<string, List<GameObject>>();
		static readonly List<Routine> routines = new List<Routine>();
		static List<Action> later = new List<Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static bool levelRequested;

		internal static Vector3 pointer;
		internal static bool pressedThisFrame;
		internal static bool releasedThisFrame;
		internal static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
		static GameObject pressTarget;
		static bool clickOnRelease;
		static bool releasing;

		// The object that the pointer holds, if any.
		public static GameObject held { get; private set; }

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int notBeforeFrame;
			public double resumeAt;
			public bool atEndOfFrame;
			public bool done;
		}

		static double time
		{
			get { return (double)frameCount / FramesPerSecond; }
		}

		public static void Print(string line)
		{
			Output.WriteLine(line);
		}

		// Adds a script to the named object, made if the scene has no object of that name.
		public static Component Add(string objectName, Type script)
		{
			GameObject go = Get(objectName);
			return (go ?? new GameObject(objectName)).AddComponent(script);
		}

		// Any object of that name, active or not, without making one.
		public static GameObject Get(string name)
		{
			List<GameObject> named = Named(name);
			return named.Count == 0 ? null : named[0];
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++)
				Frame();
		}

		public static void Wait(double seconds)
		{
			Frames((int)Math.Round(seconds * FramesPerSecond));
		}

		// Presses on the object at its screen point: OnMouseDown in the next frame, then OnMouseDrag
		// every frame while it is held.
		public static void Press(GameObject target)
		{
			Press(target, target.transform.position);
		}

		// Presses on the object at a world point of it.
		public static void Press(GameObject target, Vector3 world)
		{
			pointer = Camera.main.WorldToScreenPoint(world);
			pressTarget = target;
			Frame();
		}

		// Moves the pointer to a world point and runs a frame.
		public static void Point(Vector3 world)
		{
			pointer = Camera.main.WorldToScreenPoint(world);
			Frame();
		}

		public static Vector3 pointerWorld
		{
			get { return Camera.main.ScreenToWorldPoint(pointer); }
		}

		public static void Release()
		{
			releasing = true;
			Frame();
		}

		// Mouse down then up at the object's screen point on two frames, and its click.
		public static void Tap(GameObject target)
		{
			Press(target);
			clickOnRelease = true;
			Release();
		}

		public static void Key(KeyCode key)
		{
			keysHeld.Add(key);
			Frame();
			keysHeld.Clear();
		}

		// Clears the scene, kept objects included, and the frame count.
		public static void Clear()
		{
			foreach (GameObject go in scene.ToArray())
				Object.Destroy(go);
			EndOfFrame();
			routines.Clear();
			later.Clear();
			Resources.loaded.Clear();
			levelRequested = false;
			held = pressTarget = null;
			releasing = clickOnRelease = false;
			frameCount = 0;
		}

		public static void Frame()
		{
			frameCount++;
			List<Action> answers = later;
			later = new List<Action>();
			foreach (Action answer in answers)
				answer();

			pressedThisFrame = pressTarget != null;
			releasedThisFrame = releasing && (held != null || pressTarget != null);
			if (pressTarget != null)
			{
				held = pressTarget;
				pressTarget = null;
				held.SendMessage("OnMouseDown", null, SendMessageOptions.DontRequireReceiver);
			}
			else if (held != null && !releasing)
				held.SendMessage("OnMouseDrag", null, SendMessageOptions.DontRequireReceiver);
			if (releasing && held != null)
			{
				GameObject released = held;
				held = null;
				released.SendMessage("OnMouseUp", null, SendMessageOptions.DontRequireReceiver);
				if (clickOnRelease)
					foreach (Component c in released.components.ToArray())
						c.Clicked();
			}
			releasing = clickOnRelease = false;

			// Scripts added during Start wait for the next frame's Start, as they are not yet started.
			List<MonoBehaviour> scripts = Scripts();
			foreach (MonoBehaviour mb in scripts)
				if (!mb.started && Live(mb))
				{
					mb.started = true;
					Invoke(mb, "Start", null);
				}
			foreach (MonoBehaviour mb in scripts)
				if (mb.started && Live(mb))
					Invoke(mb, "Update", null);

			foreach (Routine r in routines.ToArray())
				if (!r.atEndOfFrame && frameCount >= r.notBeforeFrame && time >= r.resumeAt - 1e-9)
					Step(r);

			foreach (GameObject go in scene.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (!c.destroyed)
							c.Animate(1f / FramesPerSecond);

			foreach (Routine r in routines.ToArray())
				if (r.atEndOfFrame)
					Step(r);
			EndOfFrame();
			pressedThisFrame = releasedThisFrame = false;
		}

		static void EndOfFrame()
		{
			if (levelRequested)
			{
				levelRequested = false;
				foreach (GameObject go in scene.ToArray())
				{
					Transform root = go.transform;
					while (root.parent != null)
						root = root.parent;
					if (!root.gameObject.keptOnLoad)
						Object.Destroy(go);
				}
			}
			while (destroyQueue.Count > 0)
			{
				Object obj = destroyQueue[0];
				destroyQueue.RemoveAt(0);
				if (obj is GameObject)
				{
					GameObject go = (GameObject)obj;
					List<GameObject> all = new List<GameObject>();
					go.Collect(all, false);
					go.transform.parent = null;
					foreach (GameObject each in all)
						Remove(each);
				}
				else if (obj is Component)
				{
					Component c = (Component)obj;
					if (!c.destroyed)
					{
						if (c is MonoBehaviour && c.gameObject.activeInHierarchy)
							Invoke((MonoBehaviour)c, "OnDisable", null);
						c.gameObject.components.Remove(c);
						c.destroyed = true;
					}
				}
				else
					obj.destroyed = true;
			}
			routines.RemoveAll(r => r.done || r.owner.destroyed);
		}

		static void Remove(GameObject go)
		{
			if (go.destroyed)
				return;
			bool active = go.activeInHierarchy;
			foreach (Component c in go.components.ToArray())
			{
				if (c is MonoBehaviour && active && !c.destroyed)
					Invoke((MonoBehaviour)c, "OnDisable", null);
				c.destroyed = true;
			}
			go.destroyed = true;
			if (held == go)
				held = null;
			scene.Remove(go);
			Named(go.name).Remove(go);
		}

		static bool Live(MonoBehaviour mb)
		{
			return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;
		}

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject go in scene.ToArray())
				foreach (Component c in go.components)
					if (c is MonoBehaviour)
						all.Add((MonoBehaviour)c);
			return all;
		}

		// The first component of that type on an active object, or null.
		internal static Component FindComponent(Type type)
		{
			foreach (GameObject go in scene)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (type.IsInstanceOfType(c))
							return c;
			return null;
		}

		internal static void Register(GameObject go)
		{
			scene.Add(go);
			Named(go.name).Add(go);
		}

		internal static List<GameObject> Named(string name)
		{
			List<GameObject> list;
			if (!byName.TryGetValue(name ?? "", out list))
				byName[name ?? ""] = list = new List<GameObject>();
			return list;
		}

		// A service's answer, delivered at the start of the next frame.
		internal static void Later(Action answer)
		{
			later.Add(answer);
		}

		// Awake and OnEnable at once.
		internal static void Wake(MonoBehaviour mb)
		{
			if (!mb.awake)
			{
				mb.awake = true;
				Invoke(mb, "Awake", null);
			}
			if (!mb.destroyed && !mb.dying)
				Invoke(mb, "OnEnable", null);
		}

		internal static void ActiveChanged(MonoBehaviour mb, bool active)
		{
			if (active)
				Wake(mb);
			else
			{
				Invoke(mb, "OnDisable", null);
				routines.RemoveAll(r => r.owner == mb);
			}
		}

		// Calls a method found by name (private ones and base classes' included); one returning
		// IEnumerator starts as a coroutine. Returns whether the script has that method.
		internal static bool Invoke(MonoBehaviour mb, string name, object value)
		{
			MethodInfo method = Find(mb.GetType(), name);
			if (method == null)
				return false;
			ParameterInfo[] parameters = method.GetParameters();
			object[] args = new object[parameters.Length];
			if (parameters.Length == 1 && value != null)
				args[0] = parameters[0].ParameterType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, parameters[0].ParameterType, System.Globalization.CultureInfo.InvariantCulture);
			object result;
			try
			{
				result = method.Invoke(mb, args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
			if (result is IEnumerator)
				StartRoutine(mb, (IEnumerator)result);
			return true;
		}

		static MethodInfo Find(Type type, string name)
		{
			MethodInfo found;
			if (methods.TryGetValue((type, name), out found))
				return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1)
					{
						found = m;
						break;
					}
			methods[(type, name)] = found;
			return found;
		}

		// Runs the coroutine at once up to its first yield.
		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
			return new Coroutine();
		}

		static void Step(Routine r)
		{
			if (r.done || r.owner.destroyed)
			{
				r.done = true;
				return;
			}
			r.atEndOfFrame = false;
			if (!r.body.MoveNext())
			{
				r.done = true;
				return;
			}
			r.notBeforeFrame = frameCount + 1;
			r.resumeAt = 0;
			if (r.body.Current is WaitForSeconds)
				r.resumeAt = time + ((WaitForSeconds)r.body.Current).seconds;
			else if (r.body.Current is WaitForEndOfFrame)
				r.atEndOfFrame = true;
		}
	}
}
