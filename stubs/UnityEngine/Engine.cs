// Stand-in for the Unity engine's player loop: object registry, Awake/Start/Update dispatch, coroutines,
// deferred destroys, scene loads, Instantiate, mouse events; and EngineHost, the host's handle on it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	// The host's side of the engine (see DESIGN.md).
	public static class EngineHost
	{
		/// <summary>
		/// Runs a player loop that the host drives one frame at a time. Objects register in a list,
		/// and SceneObjects walks the root trees into a cached order that any hierarchy change
		/// clears. Each Frame advances time, then starts pending behaviours, sends mouse messages
		/// and Update, steps physics, resumes coroutines and runs tickers. It then carries out
		/// queued destroys and any pending scene load. Message methods are found by reflection, up
		/// to MonoBehaviour, and cached per type. DoLoad destroys roots not kept on load, prunes
		/// every list, and calls BuildScene with Awake held back, then awakes all new behaviours.
		/// </summary>
		public static Func<string, bool> BuildScene;
		public static Action<string> Report;
		public static string PrefsFile = DefaultPrefsFile();

		static string DefaultPrefsFile()
		{
			string f = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
			if (!string.IsNullOrEmpty(f)) return f;
			return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".match3-playerprefs");
		}

		// A new object outside the scene (an asset): never found, updated, awoken or started; its children too.
		public static GameObject Prefab(string name)
		{
			GameObject go = new GameObject(name);
			go.isPrefabRoot = true;
			Engine.HierarchyChanged();
			return go;
		}

		public static void Load(string scene) { Engine.DoLoad(scene); }
		public static void Frame() { Engine.Frame(); }

		public static void Run(float seconds)
		{
			double end = Engine.elapsed + seconds - 1e-6;
			while (Engine.elapsed < end) Engine.Frame();
		}

		public static void PointerDown(Vector3 screenPos) { Input.Queue(0, screenPos, KeyCode.None); }
		public static void PointerMove(Vector3 screenPos) { Input.Queue(1, screenPos, KeyCode.None); }
		public static void PointerUp(Vector3 screenPos) { Input.Queue(2, screenPos, KeyCode.None); }
		public static void KeyDown(KeyCode key) { Input.Queue(3, Vector3.zero, key); }

		public static List<GameObject> SceneObjects() { return new List<GameObject>(Engine.SceneObjects()); }

		internal static void Say(string line)
		{
			if (Report != null) Report(line);
			else Console.WriteLine(line);
		}
	}

	internal static class Engine
	{
		static readonly List<GameObject> all = new List<GameObject>();
		static List<GameObject> order;
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, double>> delayed = new List<KeyValuePair<Object, double>>();
		static readonly List<Object> endOfFrame = new List<Object>();
		internal static readonly List<Camera> cameras = new List<Camera>();
		internal static readonly List<Component> bodies = new List<Component>();
		internal static readonly List<Action> tickers = new List<Action>();
		static bool building;
		static string pendingScene;
		internal static string activeScene = "";
		internal static double time;
		internal static double elapsed;
		internal static int frameCount;
		static GameObject mouseDownTarget;

		internal static float deltaTime
		{
			// Frames advance by a fixed step whatever real time passes, where Unity measures real
			// frame time. The step is 1/targetFrameRate, or 1/30 s when no rate is set, so at 60
			// frames a second each Frame adds 1/60 to elapsed.
			get { return Application.targetFrameRate > 0 ? 1f / Application.targetFrameRate : 1f / 30f; }
		}

		// ---- registry and hierarchy ----

		internal static void Register(GameObject go)
		{
			all.Add(go);
			order = null;
		}

		internal static void HierarchyChanged() { order = null; }

		// An object that became a root again is listed (prefab trees are dropped from the list on loads).
		internal static void Listed(GameObject go)
		{
			if (!all.Contains(go)) all.Add(go);
		}

		// Unity stops the coroutines of behaviours on an object that is deactivated.
		internal static void StopTree(GameObject go)
		{
			foreach (Coroutine co in coroutines)
				if (!co.done && co.owner.go != null && co.owner.go.tr.IsChildOf(go.tr)) co.done = true;
		}

		internal static List<GameObject> SceneObjects()
		{
			if (order != null) return order;
			all.RemoveAll(g => g.destroyed);
			List<GameObject> r = new List<GameObject>();
			foreach (GameObject g in all)
				if (g.tr.parentRaw == null && !g.isPrefabRoot) Walk(g.tr, r);
			order = r;
			return r;
		}

		static void Walk(Transform t, List<GameObject> r)
		{
			r.Add(t.go);
			foreach (Transform c in t.children) Walk(c, r);
		}

		internal static GameObject Find(string name)
		{
			foreach (GameObject g in SceneObjects())
				if (!g.destroyed && g.name == name && g.activeInHierarchy) return g;
			return null;
		}

		// ---- components and messages ----

		internal static Component AddComponent(GameObject go, Type type)
		{
			if (type == typeof(Transform)) return go.tr;
			if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
				throw new ArgumentException("AddComponent: " + type.Name + " is not a component type");
			Component c = (Component)Activator.CreateInstance(type, true);
			Attach(go, c);
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && !building && go.activeInHierarchy && go.InScene) Awake(mb);
			return c;
		}

		static void Attach(GameObject go, Component c)
		{
			c.go = go;
			go.components.Add(c);
			if (c is Camera) cameras.Add((Camera)c);
			if (c is Rigidbody || c is Rigidbody2D) bodies.Add(c);
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null)
			{
				behaviours.Add(mb);
				pendingStart.Add(mb);
			}
		}

		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();

		internal static MethodInfo Message(Type type, string name)
		{
			Dictionary<string, MethodInfo> byName;
			if (!methods.TryGetValue(type, out byName)) methods[type] = byName = new Dictionary<string, MethodInfo>();
			MethodInfo m;
			if (byName.TryGetValue(name, out m)) return m;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (m != null) break;
			}
			byName[name] = m;
			return m;
		}

		internal static void Send(MonoBehaviour mb, string name)
		{
			MethodInfo m = Message(mb.GetType(), name);
			if (m == null) return;
			try
			{
				object r = m.Invoke(mb, null);
				IEnumerator e = r as IEnumerator;
				if (e != null) StartCoroutine(mb, e);
			}
			catch (TargetInvocationException ex)
			{
				ReportException("exception: ", ex.InnerException ?? ex);
			}
		}

		internal static void ReportException(string prefix, Exception e)
		{
			string at = "?";
			System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(e, true);
			if (st.FrameCount > 0)
			{
				System.Diagnostics.StackFrame f = st.GetFrame(0);
				MethodBase mb = f.GetMethod();
				Type dt = mb == null ? null : mb.DeclaringType;
				at = mb == null ? "?" : (dt == null ? "" : dt.Name + ".") + mb.Name;
				// an iterator's MoveNext: Outer.Method
				if (dt != null && dt.Name.StartsWith("<") && dt.DeclaringType != null && dt.Name.IndexOf('>') > 1)
					at = dt.DeclaringType.Name + "." + dt.Name.Substring(1, dt.Name.IndexOf('>') - 1);
				if (f.GetFileName() != null) at += " (" + System.IO.Path.GetFileName(f.GetFileName()) + ":" + f.GetFileLineNumber() + ")";
			}
			EngineHost.Say(prefix + e.GetType().Name + ": " + e.Message + " at " + at);
		}

		static void Awake(MonoBehaviour mb)
		{
			if (mb.awoken || mb.destroyed) return;
			mb.awoken = true;
			Send(mb, "Awake");
		}

		// Awake for every not-yet-awoken behaviour under GO that is now active in the scene.
		internal static void AwakeTree(GameObject go)
		{
			if (building) return;
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			CollectBehaviours(go.tr, list);
			foreach (MonoBehaviour mb in list)
				if (!mb.awoken && !mb.destroyed && mb.go.activeInHierarchy) Awake(mb);
		}

		static void CollectBehaviours(Transform t, List<MonoBehaviour> list)
		{
			if (!t.go.activeSelf_) return;
			foreach (Component c in t.go.components) if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
			foreach (Transform ch in t.children) CollectBehaviours(ch, list);
		}

		static void AwakePending()
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (!mb.awoken && !mb.destroyed && mb.go.activeInHierarchy && mb.go.InScene) Awake(mb);
		}

		// ---- destroy ----

		internal static void Destroy(Object obj, float t)
		{
			// Destroying a Transform is ignored with no message, where Unity logs an error.
			if (Object.IsNull(obj) || obj is Transform) return;
			if (t <= 0f) endOfFrame.Add(obj);
			else delayed.Add(new KeyValuePair<Object, double>(obj, time + t));
		}

		internal static void DestroyNow(Object obj)
		{
			if (Object.IsNull(obj) || obj is Transform) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				Transform p = go.tr.parentRaw;
				if (p != null) p.children.Remove(go.tr);
				go.tr.parentRaw = null;
				MarkDestroyed(go);
				order = null;
				return;
			}
			Component c = obj as Component;
			obj.destroyed = true;
			if (c != null && c.go != null) c.go.components.Remove(c);
		}

		static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			foreach (Transform ch in go.tr.children) MarkDestroyed(ch.go);
		}

		internal static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (go == null && target is Component) go = ((Component)target).go;
			if (go == null) return;
			go.tr.root.go.keepOnLoad = true;
		}

		// ---- scenes ----

		internal static void LoadScene(string name) { pendingScene = name; }

		internal static void DoLoad(string name)
		{
			pendingScene = null;
			foreach (GameObject g in SceneObjects().ToArray())
				if (g.tr.parentRaw == null && !g.keepOnLoad) DestroyNow(g);
			all.RemoveAll(g => g.destroyed || !g.InScene);
			order = null;
			endOfFrame.RemoveAll(o => o.destroyed);
			delayed.RemoveAll(p => p.Key.destroyed);
			coroutines.RemoveAll(c => c.owner.destroyed);
			// prefab assets of the old scene are kept but no longer looked at
			behaviours.RemoveAll(b => b.destroyed || !b.go.InScene);
			pendingStart.RemoveAll(b => b.destroyed || !b.go.InScene);
			cameras.RemoveAll(c => c.destroyed);
			bodies.RemoveAll(c => c.destroyed);
			mouseDownTarget = null;
			activeScene = name;
			bool ok = false;
			building = true;
			try
			{
				ok = EngineHost.BuildScene != null && EngineHost.BuildScene(name);
			}
			finally
			{
				building = false;
			}
			if (!ok) EngineHost.Say("log: Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
			AwakePending();
		}

		// ---- frame ----

		internal static void Frame()
		{
			float dt = deltaTime;
			if (frameCount > 0) time += dt;
			frameCount++;
			elapsed += dt;
			Input.BeginFrame();
			RunStarts();
			MouseEvents();
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (mb.started && !mb.destroyed && mb.enabled_ && mb.go.activeInHierarchy && mb.go.InScene) Send(mb, "Update");
			// Physics moves once per frame, after every Update, with the frame's step, where Unity
			// steps physics in fixed steps before Update.
			Physics.Step(dt);
			RunCoroutines();
			foreach (Action a in tickers.ToArray()) a();
			for (int i = 0; i < delayed.Count; i++)
			{
				if (delayed[i].Value <= time + 1e-6)
				{
					endOfFrame.Add(delayed[i].Key);
					delayed.RemoveAt(i);
					i--;
				}
			}
			Object[] dead = endOfFrame.ToArray();
			endOfFrame.Clear();
			foreach (Object o in dead) DestroyNow(o);
			if (dead.Length > 0)
			{
				behaviours.RemoveAll(b => b.destroyed);
				pendingStart.RemoveAll(b => b.destroyed);
				cameras.RemoveAll(c => c.destroyed);
				bodies.RemoveAll(c => c.destroyed);
			}
			if (pendingScene != null) DoLoad(pendingScene);
		}

		static void RunStarts()
		{
			foreach (MonoBehaviour mb in pendingStart.ToArray())
			{
				if (mb.destroyed) { pendingStart.Remove(mb); continue; }
				if (!mb.awoken || !mb.enabled_ || !mb.go.activeInHierarchy || !mb.go.InScene) continue;
				pendingStart.Remove(mb);
				mb.started = true;
				Send(mb, "Start");
			}
		}

		static void MouseEvents()
		{
			if (Input.downNow)
			{
				mouseDownTarget = MouseTarget(Input.mousePosition);
				SendAll(mouseDownTarget, "OnMouseDown");
			}
			if (Input.upNow)
			{
				GameObject down = mouseDownTarget;
				mouseDownTarget = null;
				if (down == null) return;
				SendAll(down, "OnMouseUp");
				if (MouseTarget(Input.mousePosition) == down) SendAll(down, "OnMouseUpAsButton");
			}
		}

		static void SendAll(GameObject go, string message)
		{
			if (go == null) return;
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb.destroyed && mb.enabled_) Send(mb, message);
			}
		}

		static GameObject MouseTarget(Vector3 screen)
		{
			Camera cam = Camera.main;
			if (cam == null) return null;
			Ray ray = cam.ScreenPointToRay(screen);
			RaycastHit hit;
			GameObject best = null;
			float bestDist = float.MaxValue;
			if (Physics.Raycast(ray, out hit)) { best = hit.collider.gameObject; bestDist = hit.distance; }
			Collider2D c2 = Physics2D.PointQuery(ray.origin);
			if (c2 != null && c2.transform.position.z - ray.origin.z < bestDist) best = c2.gameObject;
			return best;
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) return null;
			if (!owner.go.activeInHierarchy)
			{
				EngineHost.Say("log: Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine();
			co.owner = owner;
			co.stack.Push(routine);
			coroutines.Add(co);
			Step(co);
			return co;
		}

		internal static void StopCoroutine(Coroutine co)
		{
			if (co != null) co.done = true;
		}

		static void Step(Coroutine co)
		{
			co.stepFrame = frameCount;
			while (!co.done)
			{
				IEnumerator top = co.stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					co.done = true;
					ReportException("log: exception ", e);
					return;
				}
				if (!more)
				{
					co.stack.Pop();
					if (co.stack.Count == 0) co.done = true;
					continue;
				}
				object y = top.Current;
				if (y is WaitForSeconds) { co.resumeAt = time + ((WaitForSeconds)y).seconds; return; }
				if (y is Coroutine) { co.waitFor = (Coroutine)y; return; }
				if (y is IEnumerator) { co.stack.Push((IEnumerator)y); continue; }
				return; // null, WWW, anything else: next frame
			}
		}

		static void RunCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done) continue;
				if (co.owner.destroyed || !co.owner.go.activeInHierarchy || !co.owner.go.InScene) { co.done = true; continue; }
				if (co.stepFrame == frameCount) continue;
				if (co.waitFor != null)
				{
					if (!co.waitFor.done) continue;
					co.waitFor = null;
				}
				if (co.resumeAt >= 0)
				{
					if (time + 1e-6 < co.resumeAt) continue;
					co.resumeAt = -1;
				}
				Step(co);
			}
			coroutines.RemoveAll(c => c.done);
		}

		// ---- instantiate ----

		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject;
			if (src == null && original is Component) src = ((Component)original).go;
			if (src == null)
			{
				Object copy = (Object)original.Shallow();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceComparer.Instance);
			List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
			GameObject root = CloneTree(src, map, pairs);
			foreach (KeyValuePair<Component, Component> p in pairs) CopyFields(p.Key, p.Value, map);
			root.name = src.name + "(Clone)";
			root.tr.position = position ?? src.tr.position;
			root.tr.rotation = rotation ?? src.tr.rotation;
			root.tr.localScale = src.tr.localScale;
			order = null;
			if (!building && root.activeInHierarchy)
			{
				foreach (KeyValuePair<Component, Component> p in pairs)
				{
					MonoBehaviour mb = p.Value as MonoBehaviour;
					if (mb != null && mb.go.activeInHierarchy) Awake(mb);
				}
			}
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			GameObject dst = new GameObject(src.name);
			dst.activeSelf_ = src.activeSelf_;
			dst.tag = src.tag;
			dst.tr.CopyLocal(src.tr);
			map[src] = dst;
			map[src.tr] = dst.tr;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
				map[c] = nc;
				Attach(dst, nc);
				pairs.Add(new KeyValuePair<Component, Component>(c, nc));
			}
			foreach (Transform ch in src.tr.children)
			{
				if (ch.destroyed) continue;
				GameObject cd = CloneTree(ch.go, map, pairs);
				cd.tr.parentRaw = dst.tr;
				dst.tr.children.Add(cd.tr);
			}
			return dst;
		}

		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			for (Type t = src.GetType(); t != null && t != typeof(Component); t = t.BaseType)
			{
				if (t == typeof(MonoBehaviour)) continue;
				bool engineType = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsLiteral) continue;
					if (!engineType && !Serialized(f)) continue;
					f.SetValue(dst, Remap(f.GetValue(src), map));
				}
			}
		}

		static bool Serialized(FieldInfo f)
		{
			if (f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
			if (!f.IsPublic) return false; // the scripts mark no private field [SerializeField]
			return SerializableType(f.FieldType, true);
		}

		static bool SerializableType(Type t, bool allowCollections)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
			if (typeof(Object).IsAssignableFrom(t)) return true;
			bool marked = t.IsDefined(typeof(SerializableAttribute), false);
			if (t.IsValueType) return t.Namespace == "UnityEngine" || marked;
			if (t.IsArray) return allowCollections && t.GetArrayRank() == 1 && SerializableType(t.GetElementType(), false);
			if (t.IsGenericType)
				return allowCollections && t.GetGenericTypeDefinition() == typeof(List<>) && SerializableType(t.GetGenericArguments()[0], false);
			if (t.IsAbstract || t.IsInterface || typeof(Delegate).IsAssignableFrom(t)) return false;
			return marked && !typeof(IEnumerable).IsAssignableFrom(t);
		}

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			if (v == null) return null;
			Object o = v as Object;
			if (!ReferenceEquals(o, null))
			{
				Object m;
				return map.TryGetValue(o, out m) ? m : o;
			}
			Array a = v as Array;
			if (a != null)
			{
				Array c = (Array)a.Clone();
				if (!a.GetType().GetElementType().IsValueType)
					for (int i = 0; i < c.Length; i++) c.SetValue(Remap(a.GetValue(i), map), i);
				return c;
			}
			Type t = v.GetType();
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList src = (IList)v;
				IList dst = (IList)Activator.CreateInstance(t);
				foreach (object e in src) dst.Add(Remap(e, map));
				return dst;
			}
			return v;
		}

		sealed class ReferenceComparer : IEqualityComparer<Object>
		{
			internal static readonly ReferenceComparer Instance = new ReferenceComparer();
			public bool Equals(Object a, Object b) { return ReferenceEquals(a, b); }
			public int GetHashCode(Object o) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o); }
		}
	}
}
