// Stand-in for UnityEngine's object model: Object (with Unity's null rule), GameObject, Component,
// Transform, Behaviour and MonoBehaviour (coroutines), as the game's scripts use them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string m_Name = "";

		public virtual string name { get { return m_Name; } set { m_Name = value; } }

		internal object Shallow() { return MemberwiseClone(); }

		// Unity throws on use of a destroyed object's members.
		internal void Alive()
		{
			if (destroyed)
				throw new MissingReferenceException("The object of type '" + GetType().Name + "' has been destroyed but you are still trying to access it.");
		}

		internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public override bool Equals(object other)
		{
			if (ReferenceEquals(other, null)) return IsNull(this);
			Object o = other as Object;
			if (ReferenceEquals(o, null)) return false;
			return this == o;
		}

		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static void Destroy(Object obj) { Engine.Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { Engine.Destroy(obj, t); }
		public static void DontDestroyOnLoad(Object target) { Engine.DontDestroyOnLoad(target); }

		// First active one in the scene.
		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components) if (c is T && !c.destroyed) return c as T;
			}
			return null;
		}

		public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Instantiate(original, null, null); }
		public static Object Instantiate(Object original) { return Engine.Instantiate(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Instantiate(original, position, rotation); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf_ = true;
		internal bool isPrefabRoot;
		internal bool keepOnLoad;
		Transform m_Transform;

		public GameObject(string name)
		{
			this.name = name;
			m_Transform = new Transform();
			m_Transform.go = this;
			components.Add(m_Transform);
			Engine.Register(this);
		}

		public Transform transform { get { Alive(); return m_Transform; } }
		internal Transform tr { get { return m_Transform; } }
		public GameObject gameObject { get { return this; } }
		/// <summary>
		/// Reads the flag even on a destroyed object, where Unity throws MissingReferenceException.
		/// </summary>
		public bool activeSelf { get { return activeSelf_; } }
		/// <summary>
		/// A plain property that is null until set and accepts any string, whereas Unity starts
		/// every GameObject as "Untagged" and throws on a tag not defined in the tag manager.
		/// </summary>
		public string tag { get; set; }
		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = m_Transform; t != null; t = t.parentRaw)
					if (!t.go.activeSelf_) return false;
				return true;
			}
		}

		// In the scene: the root is not a prefab asset.
		internal bool InScene
		{
			get
			{
				if (destroyed) return false;
				Transform t = m_Transform;
				while (t.parentRaw != null) t = t.parentRaw;
				return !t.go.isPrefabRoot;
			}
		}

		public void SetActive(bool value)
		{
			Alive();
			if (activeSelf_ == value) return;
			activeSelf_ = value;
			if (!value) Engine.StopTree(this);
			if (value && activeInHierarchy && InScene) Engine.AwakeTree(this);
		}

		public T GetComponent<T>() where T : class
		{
			Alive();
			foreach (Component c in components) if (!c.destroyed && c is T) return c as T;
			return null;
		}

		/// <summary>
		/// Unlike GetComponent here and unlike Unity, this skips Alive, so a destroyed GameObject
		/// still returns its live components instead of throwing.
		/// </summary>
		public T[] GetComponents<T>() where T : class
		{
			List<T> r = new List<T>();
			foreach (Component c in components) if (!c.destroyed && c is T) r.Add(c as T);
			return r.ToArray();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type componentType)
		{
			Alive();
			return Engine.AddComponent(this, componentType);
		}

		public static GameObject Find(string name) { return Engine.Find(name); }
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { Alive(); return go; } }
		public Transform transform { get { Alive(); return go == null ? null : go.transform; } }
		public override string name { get { return go == null ? base.name : go.name; } set { if (go != null) go.name = value; else base.name = value; } }

		public T GetComponent<T>() where T : class { return go.GetComponent<T>(); }
		public T[] GetComponents<T>() where T : class { return go.GetComponents<T>(); }
	}

	public class Behaviour : Component
	{
		internal bool enabled_ = true;

		/// <summary>
		/// Only sets the flag, where Unity also calls OnEnable or OnDisable when the value changes.
		/// </summary>
		public bool enabled { get { return enabled_; } set { enabled_ = value; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
		public void StopCoroutine(Coroutine routine) { Engine.StopCoroutine(routine); }

		public static void print(object message) { Debug.Log(message); }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal double resumeAt = -1;
		internal Coroutine waitFor;
		internal bool done;
		internal int stepFrame = -1;
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		internal Transform parentRaw;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 m_LocalPosition = Vector3.zero;
		Vector3 m_LocalScale = Vector3.one;
		Quaternion m_LocalRotation = Quaternion.identity;

		public Vector3 localPosition { get { return m_LocalPosition; } set { m_LocalPosition = value; } }
		public Vector3 localScale { get { return m_LocalScale; } set { m_LocalScale = value; } }
		public Quaternion localRotation { get { return m_LocalRotation; } set { m_LocalRotation = value; } }

		// A world position set is read back exactly while neither it nor the parent's placement changed
		// (the scripts compare positions with float ==).
		bool m_HasWorld;
		Vector3 m_World, m_WorldLocal, m_WorldParentPos, m_WorldParentScale;
		Quaternion m_WorldParentRot;

		static bool Same(Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }

		public Vector3 position
		{
			get
			{
				if (parentRaw == null) return m_LocalPosition;
				Vector3 pp = parentRaw.position, ps = parentRaw.lossyScale;
				Quaternion pr = parentRaw.rotation;
				if (m_HasWorld && Same(m_LocalPosition, m_WorldLocal) && Same(pp, m_WorldParentPos) && Same(ps, m_WorldParentScale)
					&& pr.x == m_WorldParentRot.x && pr.y == m_WorldParentRot.y && pr.z == m_WorldParentRot.z && pr.w == m_WorldParentRot.w)
					return m_World;
				return pp + pr * Vector3.Scale(ps, m_LocalPosition);
			}
			set
			{
				if (parentRaw == null) { m_LocalPosition = value; return; }
				Vector3 pp = parentRaw.position, ps = parentRaw.lossyScale;
				Quaternion pr = parentRaw.rotation;
				Vector3 v = Quaternion.Inverse(pr) * (value - pp);
				m_LocalPosition = Divide(v, ps);
				m_HasWorld = true;
				m_World = value;
				m_WorldLocal = m_LocalPosition;
				m_WorldParentPos = pp;
				m_WorldParentScale = ps;
				m_WorldParentRot = pr;
			}
		}

		public Quaternion rotation
		{
			get { return parentRaw == null ? m_LocalRotation : parentRaw.rotation * m_LocalRotation; }
			set { m_LocalRotation = parentRaw == null ? value : Quaternion.Inverse(parentRaw.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

		public Vector3 lossyScale
		{
			// Multiplies scales axis by axis and ignores rotation, while Unity derives lossyScale
			// from the world matrix, so the two differ under rotated, non-uniformly scaled
			// parents.
			get { return parentRaw == null ? m_LocalScale : Vector3.Scale(parentRaw.lossyScale, m_LocalScale); }
		}

		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 right { get { return rotation * Vector3.right; } }

		static Vector3 Divide(Vector3 v, Vector3 s)
		{
			return new Vector3(s.x == 0f ? 0f : v.x / s.x, s.y == 0f ? 0f : v.y / s.y, s.z == 0f ? 0f : v.z / s.z);
		}

		// Unity keeps the world position, rotation and scale when the parent is set.
		public Transform parent
		{
			get { return parentRaw; }
			set { SetParent(value, true); }
		}

		void SetParent(Transform p, bool worldPositionStays)
		{
			if (ReferenceEquals(p, null) || p.destroyed) p = null;
			if (p == parentRaw) return;
			for (Transform t = p; t != null; t = t.parentRaw) if (t == this) return;
			Vector3 wp = position;
			Quaternion wr = rotation;
			Vector3 ws = lossyScale;
			bool wasActive = go.activeInHierarchy && go.InScene;
			if (parentRaw != null) parentRaw.children.Remove(this);
			parentRaw = p;
			if (p != null) p.children.Add(this);
			else Engine.Listed(go);
			if (worldPositionStays)
			{
				position = wp;
				rotation = wr;
				m_LocalScale = p == null ? ws : Divide(ws, p.lossyScale);
			}
			Engine.HierarchyChanged();
			if (!wasActive && go.activeInHierarchy && go.InScene) Engine.AwakeTree(go);
		}

		internal Transform root
		{
			get
			{
				Transform t = this;
				while (t.parentRaw != null) t = t.parentRaw;
				return t;
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			if (index < 0 || index >= children.Count) throw new ArgumentOutOfRangeException("index", "Transform child out of bounds");
			return children[index];
		}

		internal bool IsChildOf(Transform p)
		{
			for (Transform t = this; t != null; t = t.parentRaw) if (t == p) return true;
			return false;
		}

		internal void CopyLocal(Transform from)
		{
			m_LocalPosition = from.m_LocalPosition;
			m_LocalRotation = from.m_LocalRotation;
			m_LocalScale = from.m_LocalScale;
		}
	}

	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message) { }
	}
}
