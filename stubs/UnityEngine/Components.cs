// Stand-in for UnityEngine's built-in components and assets used by the game's scripts: Camera, renderers,
// Sprite/Texture2D, TextMesh, AudioSource, ParticleSystem, Animator, rigidbodies, colliders, Physics/Physics2D.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// Orthographic, size 5, over a 1080x1920 screen; the host puts it at (0,0,-10).
	public sealed class Camera : Behaviour
	{
		/// <summary>
		/// Holds the camera's projection and the picking that Engine builds on. Screen points map
		/// to world space around the camera's position, and renderer and BoxCollider boxes are
		/// scaled by lossyScale. Physics.Raycast and Physics2D.PointQuery search the active scene
		/// objects, and Physics.Step, which Engine calls once a frame, adds gravity to each
		/// rigidbody's velocity and moves it.
		/// </summary>
		public bool orthographic = true;
		public float orthographicSize = 5f;
		public float nearClipPlane = 0.3f;

		/// <summary>
		/// Returns the first enabled, active scene camera in registration order, whatever its tag,
		/// where Unity's Camera.main looks for the camera tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (Camera c in Engine.cameras)
					if (!c.destroyed && c.enabled_ && c.go.activeInHierarchy && c.go.InScene) return c;
				return null;
			}
		}

		static float aspect { get { return (float)Screen.width / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			float h = orthographicSize;
			return new Vector3(c.x + (p.x / Screen.width * 2f - 1f) * h * aspect, c.y + (p.y / Screen.height * 2f - 1f) * h, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 c = transform.position;
			float h = orthographicSize;
			return new Vector3(((w.x - c.x) / (h * aspect) + 1f) / 2f * Screen.width, ((w.y - c.y) / h + 1f) / 2f * Screen.height, w.z - c.z);
		}

		/// <summary>
		/// The ray always points along +z from the camera's own z and ignores its rotation, where
		/// Unity aims along the camera's forward and starts the ray on the near clip plane.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 p)
		{
			Vector3 o = ScreenToWorldPoint(new Vector3(p.x, p.y, 0f));
			return new Ray(o, Vector3.forward);
		}
	}

	public class Renderer : Component
	{
		bool m_Enabled = true;
		int m_SortingOrder;
		string m_SortingLayerName = "Default";

		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
		public int sortingOrder { get { return m_SortingOrder; } set { m_SortingOrder = value; } }
		public string sortingLayerName { get { return m_SortingLayerName; } set { m_SortingLayerName = value; } }

		internal virtual Vector3 LocalSize { get { return Vector3.zero; } }

		public Bounds bounds
		{
			get
			{
				Vector3 s = Vector3.Scale(LocalSize, transform.lossyScale);
				return new Bounds(transform.position, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
			}
		}
	}

	public sealed class SpriteRenderer : Renderer
	{
		Sprite m_Sprite;

		public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; } }

		internal override Vector3 LocalSize { get { return m_Sprite == null ? Vector3.zero : m_Sprite.bounds.size; } }
	}

	public sealed class MeshRenderer : Renderer
	{
		/// <summary>
		/// Every MeshRenderer counts as a unit cube scaled by lossyScale, where Unity takes bounds
		/// from the mesh.
		/// </summary>
		internal override Vector3 LocalSize { get { return Vector3.one; } }
	}

	public class Texture : Object
	{
		internal int w;
		internal int h;

		public int width { get { return w; } set { w = value; } }
		public int height { get { return h; } set { h = value; } }
	}

	public sealed class Texture2D : Texture
	{
		public Texture2D(int width, int height) { w = width; h = height; }
	}

	public sealed class Sprite : Object
	{
		Texture2D m_Texture;
		Rect m_Rect;
		Vector2 m_Pivot;
		float m_PixelsPerUnit;

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
		{
			Sprite s = new Sprite();
			s.m_Texture = texture;
			s.m_Rect = rect;
			s.m_Pivot = pivot;
			s.m_PixelsPerUnit = pixelsPerUnit <= 0f ? 100f : pixelsPerUnit;
			return s;
		}

		public Bounds bounds
		{
			get
			{
				Vector3 size = new Vector3(m_Rect.width / m_PixelsPerUnit, m_Rect.height / m_PixelsPerUnit, 0.2f);
				Vector3 centre = new Vector3((0.5f - m_Pivot.x) * size.x, (0.5f - m_Pivot.y) * size.y, 0f);
				return new Bounds(centre, size);
			}
		}
	}

	public sealed class TextMesh : Component
	{
		public string text = "";
	}

	public sealed class AudioClip : Object
	{
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;

		/// <summary>
		/// Plays no sound, unlike Unity's AudioSource.
		/// </summary>
		public void Play() { }
	}

	public sealed class ParticleSystem : Component
	{
		public float startLifetime = 5f;

		/// <summary>
		/// Emits nothing, unlike Unity's ParticleSystem.
		/// </summary>
		public void Play() { }
	}

	public class RuntimeAnimatorController : Object { }

	public struct AnimatorStateInfo
	{
		internal string state;

		public bool IsName(string name)
		{
			if (state == null) return false;
			return state == name || state.EndsWith("." + name) || name.EndsWith("." + state);
		}
	}

	// Records the last state played; SetTrigger records the trigger.
	public sealed class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		internal string state;
		internal readonly List<string> triggers = new List<string>();

		public void Play(string stateName) { state = stateName; }
		/// <summary>
		/// Triggers are only recorded and never change the state, where Unity's controller may take
		/// a transition on them.
		/// </summary>
		public void SetTrigger(string name) { triggers.Add(name); }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			AnimatorStateInfo i = new AnimatorStateInfo();
			i.state = state;
			return i;
		}
	}

	public enum ForceMode2D { Force, Impulse }

	// Falls under gravity.
	public sealed class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public sealed class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1f;
		public float gravityScale = 1f;

		public void AddForce(Vector2 force, ForceMode2D mode)
		{
			if (mode == ForceMode2D.Impulse) velocity += force / mass;
			else velocity += force / mass * Time.deltaTime;
		}
	}

	public class Collider : Component
	{
		bool m_Enabled = true;
		public bool isTrigger;

		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }

		internal virtual Bounds WorldBox { get { return new Bounds(transform.position, Vector3.zero); } }
	}

	public sealed class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		internal override Bounds WorldBox
		{
			get
			{
				Vector3 ls = transform.lossyScale;
				Vector3 s = Vector3.Scale(size, ls);
				return new Bounds(transform.position + Vector3.Scale(center, ls), new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
			}
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;

		internal virtual bool Contains(Vector2 p) { return false; }
	}

	public sealed class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1f, 1f);

		internal override bool Contains(Vector2 p)
		{
			Vector3 ls = transform.lossyScale;
			Vector3 c = transform.position;
			float hx = Math.Abs(size.x * ls.x) / 2f, hy = Math.Abs(size.y * ls.y) / 2f;
			return p.x >= c.x - hx && p.x <= c.x + hx && p.y >= c.y - hy && p.y <= c.y + hy;
		}
	}

	public struct RaycastHit
	{
		internal Collider m_Collider;
		internal float m_Distance;

		public Collider collider { get { return m_Collider; } }
		public float distance { get { return m_Distance; } }
	}

	public struct RaycastHit2D
	{
		internal Collider2D m_Collider;

		public Collider2D collider { get { return m_Collider; } }
	}

	public static class Physics
	{
		internal static readonly Vector3 gravity = new Vector3(0f, -9.81f, 0f);

		// A ray along z (as the orthographic camera casts) against enabled BoxColliders of active scene objects.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			float best = float.MaxValue;
			foreach (GameObject g in Engine.SceneObjects())
			{
				if (!g.activeInHierarchy) continue;
				foreach (Component c in g.components)
				{
					Collider col = c as Collider;
					if (col == null || col.destroyed || !col.enabled) continue;
					Bounds b = col.WorldBox;
					float dist;
					if (!Hit(ray, b, out dist)) continue;
					if (dist <= best)
					{
						best = dist;
						found = true;
						hitInfo.m_Collider = col;
						hitInfo.m_Distance = dist;
					}
				}
			}
			return found;
		}

		// Slab test.
		static bool Hit(Ray ray, Bounds b, out float dist)
		{
			double tmin = 0, tmax = double.MaxValue;
			Vector3 o = ray.origin, d = ray.direction, mn = b.min, mx = b.max;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-9)
				{
					if (o[i] < mn[i] || o[i] > mx[i]) { dist = 0; return false; }
					continue;
				}
				double t1 = (mn[i] - o[i]) / d[i], t2 = (mx[i] - o[i]) / d[i];
				if (t1 > t2) { double x = t1; t1 = t2; t2 = x; }
				if (t1 > tmin) tmin = t1;
				if (t2 < tmax) tmax = t2;
				if (tmin > tmax) { dist = 0; return false; }
			}
			dist = (float)tmin;
			return true;
		}

		// Rigidbody motion, once a frame.
		internal static void Step(float dt)
		{
			foreach (Component c in Engine.bodies.ToArray())
			{
				if (c.destroyed || !c.go.activeInHierarchy || !c.go.InScene) continue;
				Rigidbody rb = c as Rigidbody;
				if (rb != null)
				{
					rb.velocity = rb.velocity + gravity * dt;
					rb.transform.position = rb.transform.position + rb.velocity * dt;
					continue;
				}
				Rigidbody2D rb2 = c as Rigidbody2D;
				rb2.velocity = rb2.velocity + new Vector2(0f, Physics2D.gravity.y * rb2.gravityScale * dt);
				rb2.transform.position = rb2.transform.position + (Vector3)(rb2.velocity * dt);
			}
		}
	}

	public static class Physics2D
	{
		internal static readonly Vector2 gravity = new Vector2(0f, -9.81f);

		// With the orthographic camera's ray the 2D direction is zero: a point query at ORIGIN.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			RaycastHit2D hit = new RaycastHit2D();
			hit.m_Collider = PointQuery(origin);
			return hit;
		}

		// Enabled BoxCollider2Ds of active scene objects containing P: the highest sortingOrder wins,
		// then the last in hierarchy order.
		internal static Collider2D PointQuery(Vector2 p)
		{
			Collider2D best = null;
			int bestOrder = int.MinValue;
			foreach (GameObject g in Engine.SceneObjects())
			{
				if (!g.activeInHierarchy) continue;
				foreach (Component c in g.components)
				{
					Collider2D col = c as Collider2D;
					if (col == null || col.destroyed || !col.enabled || !col.Contains(p)) continue;
					Renderer r = g.GetComponent<Renderer>();
					int o = r == null ? int.MinValue + 1 : r.sortingOrder;
					if (o >= bestOrder) { bestOrder = o; best = col; }
				}
			}
			return best;
		}
	}
}
