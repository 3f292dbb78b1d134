// Part of the stand-in for the Unity engine: the scene, the frame loop, messages, coroutines, cloning and
// destroying, plus Time, Screen, Input, Application, Debug and LayerMask.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	// The host API: the player's part of Unity (runs frames, passes on clicks and keys) for the player and the
	// tests. Unity itself does not have this class (nor GuiControl, what it reports of the GUI).
	public static class EngineHost
	{
		internal const float FrameTime = 0.02f;

		sealed class PendingInvoke
		{
			public MonoBehaviour target;
			public string method;
			public float due;
		}

		static readonly List<GameObject> roots = new List<GameObject>();
		static readonly List<GameObject> destroys = new List<GameObject>();
		static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();
		internal static int frameCount;
		internal static float time;

		// What Application.ExternalCall calls: the web page's part, set by the host.
		public static Action<string, object[]> ExternalCallHandler;

		// An empty scene: time and frame count back to 0 (loaded resources stay cached).
		public static void Reset()
		{
			foreach (GameObject go in roots.ToArray())
				MarkDestroyed(go);
			roots.Clear();
			destroys.Clear();
			invokes.Clear();
			coroutines.Clear();
			GUI.ResetAll();
			frameCount = 0;
			time = 0;
			RenderTexture.active = null;
		}

		public static IEnumerable<GameObject> SceneRoots { get { return roots.ToArray(); } }

		// What the last OnGUI pass drew, in screen coordinates (origin top-left).
		public static IList<GuiControl> GuiControls { get { return GUI.drawn.ToArray(); } }

		// Mouse down and up on an object: OnMouseDown, then OnMouseUp, to its enabled behaviours, at once.
		// As in Unity, only an object with an enabled collider can be clicked; answers whether it could.
		public static bool Click(GameObject go)
		{
			bool hit = false;
			foreach (Component c in go.components)
			{
				Collider collider = c as Collider;
				Collider2D collider2D = c as Collider2D;
				hit |= (collider != null && collider.enabled) || (collider2D != null && collider2D.enabled);
			}
			if (!hit)
				return false;
			foreach (string message in new string[] { "OnMouseDown", "OnMouseUp" })
			{
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour b = c as MonoBehaviour;
					if (b != null && b.enabled)
						Send(b, message);
				}
			}
			return true;
		}

		// A click at a screen point (origin top-left), for the GUI.Button or TextField under it in the next OnGUI pass.
		public static void ClickGui(float x, float y)
		{
			GUI.pendingClick = new Vector2(x, y);
		}

		// Keys typed into the focused GUI.TextField (delivered in the next OnGUI pass).
		public static void Type(string text)
		{
			GUI.typed += text;
		}

		// Takes an object tree out of the scene and makes it a template, like a prefab.
		public static void MakeAsset(GameObject go)
		{
			Detach(go.transform);
			go.transform.parentTransform = null;
			SetAsset(go, true);
		}

		public static void RunFrames(float seconds)
		{
			int n = Math.Max(1, (int)Math.Round(seconds / FrameTime));
			for (int i = 0; i < n; i++)
				RunFrame();
		}

		public static void RunFrame()
		{
			frameCount++;
			time = (frameCount - 1) * FrameTime;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject go in AllObjects(roots))
			{
				foreach (Component c in go.components)
				{
					if (c is MonoBehaviour)
						behaviours.Add((MonoBehaviour)c);
				}
			}
			foreach (MonoBehaviour b in behaviours)
			{
				if (!b.started && b.awoken && !b.destroyed && b.enabled && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					Send(b, "Start");
				}
			}
			SendAll(behaviours, "FixedUpdate");
			SendAll(behaviours, "Update");
			RunInvokes();
			RunCoroutines(false);
			SendAll(behaviours, "LateUpdate");
			GUI.BeginPass();
			foreach (MonoBehaviour b in behaviours)
			{
				if (Runs(b) && FindMethod(b.GetType(), "OnGUI") != null)
				{
					GUI.BeginCall();
					Send(b, "OnGUI");
				}
			}
			GUI.EndPass();
			RunCoroutines(true);
			GameObject[] destroyed = destroys.ToArray();
			destroys.Clear();
			foreach (GameObject go in destroyed)
				DestroyNow(go);
		}

		static bool Runs(MonoBehaviour b)
		{
			return !b.destroyed && b.started && b.enabled && b.gameObject.activeInHierarchy;
		}

		static void SendAll(List<MonoBehaviour> behaviours, string message)
		{
			foreach (MonoBehaviour b in behaviours)
			{
				if (Runs(b))
					Send(b, message);
			}
		}

		// ---- scene ----

		internal static void AddRoot(GameObject go)
		{
			roots.Add(go);
		}

		internal static void Detach(Transform t)
		{
			if (t.parentTransform != null)
				t.parentTransform.children.Remove(t);
			else
				roots.Remove(t.gameObject);
		}

		internal static void SetAsset(GameObject go, bool asset)
		{
			go.isAsset = asset;
			foreach (Transform child in go.transform.children)
				SetAsset(child.gameObject, asset);
		}

		// every object of the trees, depth first, parents before children
		static List<GameObject> AllObjects(IEnumerable<GameObject> from)
		{
			List<GameObject> all = new List<GameObject>();
			Stack<GameObject> todo = new Stack<GameObject>();
			List<GameObject> start = new List<GameObject>(from);
			for (int i = start.Count - 1; i >= 0; i--)
				todo.Push(start[i]);
			while (todo.Count > 0)
			{
				GameObject go = todo.Pop();
				all.Add(go);
				List<Transform> children = go.transform.children;
				for (int i = children.Count - 1; i >= 0; i--)
					todo.Push(children[i].gameObject);
			}
			return all;
		}

		internal static List<GameObject> ActiveObjects()
		{
			return AllObjects(roots).FindAll(go => go.activeInHierarchy);
		}

		internal static GameObject Find(string name)
		{
			string[] parts = name.Split('/');
			foreach (GameObject go in ActiveObjects())
			{
				if (go.name != parts[0])
					continue;
				Transform t = go.transform;
				for (int i = 1; i < parts.Length && t != null; i++)
					t = t.children.Find(c => c.gameObject.name == parts[i] && c.gameObject.activeSelf);
				if (t != null)
					return t.gameObject;
			}
			return null;
		}

		// ---- components and messages ----

		internal static Component NewComponent(GameObject go, Type type)
		{
			if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
				throw new ArgumentException("AddComponent: " + type + " is not a component type");
			Component c = (Component)Activator.CreateInstance(type, true);
			c.owner = go;
			FillSerialized(c);
			go.components.Add(c);
			return c;
		}

		// As Unity's serializer: public list/array, GUIStyle and GUISkin fields are never null.
		static void FillSerialized(Component c)
		{
			for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!Serialized(f) || f.GetValue(c) != null)
						continue;
					Type ft = f.FieldType;
					if (ft.IsArray)
						f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
					else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
						f.SetValue(c, Activator.CreateInstance(ft));
					else if (ft == typeof(GUIStyle) || ft == typeof(GUISkin))
						f.SetValue(c, Activator.CreateInstance(ft));
				}
			}
		}

		static bool Serialized(FieldInfo f)
		{
			return f.IsPublic && !f.IsInitOnly;
		}

		internal static void AwakeTree(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (!go.activeInHierarchy)
					return;
				if (!c.awoken && !c.destroyed)
					AwakeComponent(c);
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				if (child.gameObject.activeInHierarchy)
					AwakeTree(child.gameObject);
			}
		}

		internal static void AwakeComponent(Component c)
		{
			c.awoken = true;
			if (c is MonoBehaviour)
				Send(c, "Awake");
		}

		// The message method of the most derived class that declares one (private ones too).
		static MethodInfo FindMethod(Type type, string name)
		{
			Dictionary<string, MethodInfo> byName;
			if (!methods.TryGetValue(type, out byName))
			{
				byName = new Dictionary<string, MethodInfo>();
				methods[type] = byName;
			}
			MethodInfo m;
			if (byName.TryGetValue(name, out m))
				return m;
			for (Type t = type; t != null && t.Assembly != typeof(EngineHost).Assembly && m == null; t = t.BaseType)
				m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
			byName[name] = m;
			return m;
		}

		// Calls a message; like Unity, an exception is logged and the frame goes on.
		static bool Send(Component c, string name)
		{
			MethodInfo m = FindMethod(c.GetType(), name);
			if (m == null)
				return false;
			try
			{
				m.Invoke(c, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
			return true;
		}

		internal static void AddInvoke(MonoBehaviour target, string method, float delay)
		{
			invokes.Add(new PendingInvoke { target = target, method = method, due = time + delay });
		}

		static void RunInvokes()
		{
			foreach (PendingInvoke i in invokes.ToArray())
			{
				if (i.target.destroyed)
					invokes.Remove(i);
				else if (time >= i.due)
				{
					invokes.Remove(i);
					if (!Send(i.target, i.method))
						Debug.LogError("Trying to Invoke method: " + i.target.GetType().Name + "." + i.method + " couldn't be called.");
				}
			}
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(co);
			Step(co);
			return co;
		}

		// runs the coroutine to its next yield: a WWW, a WaitForEndOfFrame, or anything else for the next frame
		static void Step(Coroutine co)
		{
			bool more;
			try
			{
				more = co.routine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogError(e);
				more = false;
			}
			if (!more)
			{
				coroutines.Remove(co);
				return;
			}
			co.waitingFor = co.routine.Current;
			co.yieldFrame = frameCount;
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)
				{
					coroutines.Remove(co);
					continue;
				}
				object w = co.waitingFor;
				bool ready;
				if (w is WaitForEndOfFrame || endOfFrame)
					ready = endOfFrame && w is WaitForEndOfFrame;
				else if (w is WWW)
					ready = ((WWW)w).WaitDone(FrameTime);
				else
					ready = co.yieldFrame < frameCount;
				if (ready)
					Step(co);
			}
		}

		// ---- destroying ----

		// at the end of the frame
		internal static void ScheduleDestroy(GameObject go)
		{
			if (!Object.IsNull(go))
				destroys.Add(go);
		}

		static void DestroyNow(GameObject go)
		{
			if (go.destroyed)
				return;
			foreach (GameObject g in AllObjects(new GameObject[] { go }))
			{
				foreach (Component c in g.components.ToArray())
				{
					if (c.awoken && c is MonoBehaviour)
						Send(c, "OnDestroy");
				}
			}
			Detach(go.transform);
			MarkDestroyed(go);
		}

		static void MarkDestroyed(GameObject root)
		{
			foreach (GameObject g in AllObjects(new GameObject[] { root }))
			{
				g.destroyed = true;
				foreach (Component c in g.components)
					c.destroyed = true;
			}
		}

		// ---- Instantiate ----

		// the project instantiates GameObjects and components (their GameObject is cloned)
		internal static Object Clone(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject clone = CloneTree(source, map);
			clone.name = source.name + "(Clone)";
			foreach (KeyValuePair<object, object> pair in map)
			{
				if (pair.Key is Component && !(pair.Key is Transform))
					CopyFields((Component)pair.Key, (Component)pair.Value, map);
			}
			clone.transform.localPosition = source.transform.position;
			clone.transform.localRotation = source.transform.rotation;
			SetAsset(clone, false);
			roots.Add(clone);
			AwakeTree(clone);
			return original is GameObject ? clone : (Object)map[original];
		}

		static GameObject CloneTree(GameObject source, Dictionary<object, object> map)
		{
			Transform st = source.transform;
			GameObject clone = new GameObject(source.name, true, st is RectTransform);
			clone.tag = source.tag;
			clone.layer = source.layer;
			clone.isStatic = source.isStatic;
			clone.SetActive(source.activeSelf);
			map[source] = clone;
			Transform ct = clone.transform;
			ct.localPosition = st.localPosition;
			ct.localRotation = st.localRotation;
			ct.localScale = st.localScale;
			map[st] = ct;
			for (int i = 1; i < source.components.Count; i++)
			{
				Component c = source.components[i];
				map[c] = NewComponent(clone, c.GetType());
			}
			foreach (Transform child in st.children)
			{
				GameObject childClone = CloneTree(child.gameObject, map);
				childClone.transform.parentTransform = ct;
				ct.children.Add(childClone.transform);
			}
			return clone;
		}

		// Public fields of project classes, all fields of the engine's own components.
		static void CopyFields(Component source, Component target, Dictionary<object, object> map)
		{
			for (Type t = source.GetType(); t != null && t != typeof(Component); t = t.BaseType)
			{
				bool own = t.Assembly == typeof(EngineHost).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (own || Serialized(f))
						f.SetValue(target, Remap(f.GetValue(source), map));
				}
			}
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			object mapped;
			if (value == null)
				return null;
			if (map.TryGetValue(value, out mapped))
				return mapped;
			Array array = value as Array;
			if (array != null)
			{
				Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++)
					copy.SetValue(Remap(array.GetValue(i), map), i);
				return copy;
			}
			Type type = value.GetType();
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList copy = (IList)Activator.CreateInstance(type);
				foreach (object item in (IList)value)
					copy.Add(Remap(item, map));
				return copy;
			}
			return value;
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return EngineHost.FrameTime; } }
	}

	public static class Screen
	{
		public static int width { get { return 960; } }
		public static int height { get { return 540; } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		// No mouse moves: always at the centre of the screen.
		public static Vector3 mousePosition { get { return new Vector3(Screen.width / 2f, Screen.height / 2f, 0); } }
		public static int touchCount { get { return 0; } }

		public static Touch GetTouch(int index)
		{
			throw new ArgumentException("Index out of bounds: there are no touches.");
		}
	}

	public static class Application
	{
		public static int targetFrameRate = -1;

		// Handed to the host (EngineHost.ExternalCallHandler).
		public static void ExternalCall(string functionName, params object[] args)
		{
			EngineHost.ExternalCallHandler(functionName, args);
		}
	}

	public static class Debug
	{
		static void Write(string prefix, object message)
		{
			Console.WriteLine(prefix + (message == null ? "Null" : message.ToString()));
		}

		public static void Log(object message)
		{
			Write(string.Empty, message);
		}

		public static void LogWarning(object message)
		{
			Write("WARNING: ", message);
		}

		public static void LogError(object message)
		{
			Write("ERROR: ", message);
		}
	}

	public struct LayerMask
	{
		static readonly Dictionary<string, int> layers = new Dictionary<string, int>
		{
			{ "Default", 0 }, { "TransparentFX", 1 }, { "Ignore Raycast", 2 }, { "Water", 4 }, { "UI", 5 }
		};

		// Built-in names as in Unity; any other name gets the next free number from 8 up (stable per name).
		public static int NameToLayer(string layerName)
		{
			int layer;
			if (!layers.TryGetValue(layerName, out layer))
			{
				layer = 8;
				while (layers.ContainsValue(layer))
					layer++;
				layers[layerName] = layer;
			}
			return layer;
		}
	}
}
