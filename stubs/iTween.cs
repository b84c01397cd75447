// Stand-in for iTween (Bob Berkebile's tween library): MoveTo, MoveBy, RotateTo, ShakeScale and Hash, run over
// game time by the engine stand-in. Keys are matched lower-cased and int/double values read as float, as
// iTween's CleanArgs does; a tween ends exactly on its target.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween
{
	public enum EaseType
	{
		easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic, easeInQuart, easeOutQuart,
		easeInOutQuart, easeInQuint, easeOutQuint, easeInOutQuint, easeInSine, easeOutSine, easeInOutSine, easeInExpo,
		easeOutExpo, easeInOutExpo, easeInCirc, easeOutCirc, easeInOutCirc, linear, spring, easeInBounce, easeOutBounce,
		easeInOutBounce, easeInBack, easeOutBack, easeInOutBack, easeInElastic, easeOutElastic, easeInOutElastic, punch
	}

	enum Kind { MoveTo, MoveBy, RotateTo, ShakeScale }

	sealed class Tween
	{
		public Kind kind;
		public GameObject target;
		public Hashtable args;
		public float time = 1f;
		public float delay;
		public EaseType ease = EaseType.easeOutExpo;
		public float elapsed;
		public bool begun;
		public Vector3 from;
		public Vector3 to;
	}

	static readonly List<Tween> tweens = new List<Tween>();
	static bool hooked;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable(args.Length / 2);
		if (args.Length % 2 != 0)
		{
			Debug.Log("Tween Error: Hash requires an even number of arguments!");
			return null;
		}
		for (int i = 0; i < args.Length - 1; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(Kind.MoveTo, target, args); }
	public static void MoveBy(GameObject target, Hashtable args) { Launch(Kind.MoveBy, target, args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(Kind.RotateTo, target, args); }
	public static void ShakeScale(GameObject target, Hashtable args) { Launch(Kind.ShakeScale, target, args); }

	static Hashtable Clean(Hashtable args)
	{
		Hashtable h = new Hashtable();
		if (args == null) return h;
		foreach (DictionaryEntry e in args)
		{
			object v = e.Value;
			if (v is int) v = (float)(int)v;
			else if (v is double) v = (float)(double)v;
			h[e.Key.ToString().ToLowerInvariant()] = v;
		}
		return h;
	}

	static void Launch(Kind kind, GameObject target, Hashtable raw)
	{
		if (target == null) return;
		if (!hooked)
		{
			hooked = true;
			Engine.tickers.Add(Tick);
		}
		Hashtable args = Clean(raw);
		Tween t = new Tween();
		t.kind = kind;
		t.target = target;
		t.args = args;
		// Only time, delay and easetype are read, while iTween's other keys, such as speed,
		// islocal, looptype and the oncomplete callbacks, have no effect here, so moves always use
		// world position.
		if (args.Contains("time")) t.time = (float)args["time"];
		if (args.Contains("delay")) t.delay = (float)args["delay"];
		if (args.Contains("easetype"))
		{
			object e = args["easetype"];
			if (e is EaseType) t.ease = (EaseType)e;
			else if (e is string) t.ease = (EaseType)Enum.Parse(typeof(EaseType), (string)e, true);
		}
		if (kind == Kind.ShakeScale) t.ease = EaseType.linear;
		tweens.Add(t);
	}

	static int Type(Kind k) { return k == Kind.MoveBy ? (int)Kind.MoveTo : (int)k; }

	static void Begin(Tween t)
	{
		Transform tr = t.target.transform;
		Hashtable a = t.args;
		switch (t.kind)
		{
			case Kind.MoveTo:
				t.from = tr.position;
				t.to = t.from;
				if (a.Contains("position"))
				{
					object p = a["position"];
					t.to = p is Transform ? ((Transform)p).position : (Vector3)p;
				}
				if (a.Contains("x")) t.to.x = (float)a["x"];
				if (a.Contains("y")) t.to.y = (float)a["y"];
				if (a.Contains("z")) t.to.z = (float)a["z"];
				break;
			case Kind.MoveBy:
				t.from = tr.position;
				Vector3 by = a.Contains("amount") ? (Vector3)a["amount"] : Vector3.zero;
				if (a.Contains("x")) by.x = (float)a["x"];
				if (a.Contains("y")) by.y = (float)a["y"];
				if (a.Contains("z")) by.z = (float)a["z"];
				t.to = t.from + tr.rotation * by;
				break;
			case Kind.RotateTo:
				t.from = tr.eulerAngles;
				t.to = t.from;
				if (a.Contains("rotation"))
				{
					object r = a["rotation"];
					t.to = r is Transform ? ((Transform)r).eulerAngles : r is Quaternion ? ((Quaternion)r).eulerAngles : (Vector3)r;
				}
				if (a.Contains("x")) t.to.x = (float)a["x"];
				if (a.Contains("y")) t.to.y = (float)a["y"];
				if (a.Contains("z")) t.to.z = (float)a["z"];
				// the short way round, as iTween's clerp
				for (int i = 0; i < 3; i++)
				{
					float d = t.to[i] - t.from[i];
					while (d > 180f) { t.to[i] -= 360f; d -= 360f; }
					while (d < -180f) { t.to[i] += 360f; d += 360f; }
				}
				break;
			case Kind.ShakeScale:
				t.from = tr.localScale;
				t.to = a.Contains("amount") ? (Vector3)a["amount"] : Vector3.zero;
				if (a.Contains("x")) t.to.x = (float)a["x"];
				if (a.Contains("y")) t.to.y = (float)a["y"];
				if (a.Contains("z")) t.to.z = (float)a["z"];
				break;
		}
	}

	static void Apply(Tween t, float p, bool last)
	{
		Transform tr = t.target.transform;
		switch (t.kind)
		{
			case Kind.MoveTo:
			case Kind.MoveBy:
				tr.position = last ? t.to : Vector3.LerpUnclamped(t.from, t.to, Ease(t.ease, p));
				break;
			case Kind.RotateTo:
				tr.eulerAngles = last ? t.to : Vector3.LerpUnclamped(t.from, t.to, Ease(t.ease, p));
				break;
			case Kind.ShakeScale:
				if (last) { tr.localScale = t.from; break; }
				// diminishing shake about the original scale
				float k = (1f - p) * Mathf.Sin(p * 40f);
				// iTween shakes with random offsets each frame; this stub uses a fixed sine, so a
				// run repeats exactly.
				tr.localScale = t.from + t.to * k;
				break;
		}
	}

	static void Tick()
	{
		float dt = Time.deltaTime;
		foreach (Tween t in tweens.ToArray())
		{
			if (t.target == null) { tweens.Remove(t); continue; }
			if (!t.target.activeInHierarchy) continue;
			t.elapsed += dt;
			if (t.elapsed < t.delay - 1e-5f) continue;
			if (!t.begun)
			{
				// as iTween's ConflictCheck: a tween of the same type that starts running replaces the running one
				foreach (Tween o in tweens)
					if (o != t && o.begun && Type(o.kind) == Type(t.kind) && ReferenceEquals(o.target, t.target)) o.target = null;
				t.begun = true;
				try { Begin(t); }
				catch (Exception e)
				{
					tweens.Remove(t);
					Debug.Log("exception " + e.GetType().Name + ": " + e.Message + " in iTween");
					continue;
				}
			}
			float run = t.elapsed - t.delay;
			try
			{
				if (t.time <= 0f || run >= t.time - 1e-5f)
				{
					tweens.Remove(t);
					Apply(t, 1f, true);
				}
				else Apply(t, run / t.time, false);
			}
			catch (Exception e)
			{
				tweens.Remove(t);
				Debug.Log("exception " + e.GetType().Name + ": " + e.Message + " in iTween");
			}
		}
	}

	// Penner's easing equations over 0..1, as iTween's.
	static float Ease(EaseType e, float v)
	{
		const float s0 = 1.70158f;
		// Ease types with no case here, such as the cubic, quart, sine, circ, elastic,
		// easeInBounce and punch ones, take the easeOutExpo curve, while iTween gives each its
		// own.
		switch (e)
		{
			case EaseType.linear:
				return v;
			case EaseType.spring:
				v = Mathf.Clamp01(v);
				return (Mathf.Sin(v * Mathf.PI * (0.2f + 2.5f * v * v * v)) * Mathf.Pow(1f - v, 2.2f) + v) * (1f + (1.2f * (1f - v)));
			case EaseType.easeInBack:
				return v * v * ((s0 + 1f) * v - s0);
			case EaseType.easeOutBack:
				v = v - 1f;
				return v * v * ((s0 + 1f) * v + s0) + 1f;
			case EaseType.easeInOutBack:
			{
				float s = s0 * 1.525f;
				v /= 0.5f;
				if (v < 1f) return 0.5f * (v * v * ((s + 1f) * v - s));
				v -= 2f;
				return 0.5f * (v * v * ((s + 1f) * v + s) + 2f);
			}
			case EaseType.easeOutBounce:
				if (v < 1f / 2.75f) return 7.5625f * v * v;
				if (v < 2f / 2.75f) { v -= 1.5f / 2.75f; return 7.5625f * v * v + 0.75f; }
				if (v < 2.5f / 2.75f) { v -= 2.25f / 2.75f; return 7.5625f * v * v + 0.9375f; }
				v -= 2.625f / 2.75f;
				return 7.5625f * v * v + 0.984375f;
			case EaseType.easeInQuad:
				return v * v;
			case EaseType.easeOutQuad:
				return -v * (v - 2f);
			case EaseType.easeInOutQuad:
				v /= 0.5f;
				if (v < 1f) return 0.5f * v * v;
				v--;
				return -0.5f * (v * (v - 2f) - 1f);
			case EaseType.easeInExpo:
				return Mathf.Pow(2f, 10f * (v - 1f));
			default: // easeOutExpo, iTween's default
				return -Mathf.Pow(2f, -10f * v) + 1f;
		}
	}
}
