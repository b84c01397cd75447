// The start: plays Unity's part for the game's scripts. Builds each scene in code (Scenes.cs),
// reads player commands from standard input, runs frames and prints what a player would see.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Console driver: Main hooks EngineHost, then feeds each input line to Run. Run dispatches to the
/// show, button, click and pointer helpers below, and those in turn drive EngineHost frames.
/// </summary>
public static class Program
{
	/// <summary>
	/// Set by the Report hook when the game reports exactly "quit". The main loop checks it after
	/// each command.
	/// </summary>
	static bool quitAsked;
	/// <summary>
	/// Last log line printed. It is cleared by any non-log line and at the start of each command.
	/// </summary>
	static string lastLog;

	/// <summary>
	/// Main always returns 0, including when commands failed.
	/// </summary>
	public static int Main(string[] args)
	{
		// Unknown scene names return false without printing. Known ones print "scene: <name>"
		// before building.
		EngineHost.BuildScene = name =>
		{
			if (!Scenes.Has(name)) return false;
			Console.WriteLine("scene: " + name);
			Scenes.Build(name);
			return true;
		};
		EngineHost.Report = line =>
		{
			// Like the console's Collapse: a log line repeated frame after frame prints once a command.
			if (line.StartsWith("log: ") && line == lastLog) return;
			// Worked example: "log: A", "log: A" prints once. But "log: A", "tap", "log: A" prints
			// A twice, because the non-log line reset lastLog to null.
			lastLog = line.StartsWith("log: ") ? line : null;
			Console.WriteLine("> " + line);
			if (line == "quit") quitAsked = true;
		};
		// The session starts on HomePage and runs one frame before the first command is read.
		EngineHost.Load("HomePage");
		EngineHost.Frame();
		string input;
		// The loop reads until standard input ends, when ReadLine returns null.
		while ((input = Console.ReadLine()) != null)
		{
			input = input.Trim();
			// Blank lines and lines starting with '#' are skipped without output.
			if (input.Length == 0 || input.StartsWith("#")) continue;
			bool stop = false;
			lastLog = null;
			// A failing command prints "error: <message>" and the session goes on. The blank line
			// after it separates the output of successive commands.
			try { stop = Run(input); }
			catch (Exception e) { Console.WriteLine("error: " + e.Message); }
			Console.WriteLine();
			if (stop || quitAsked) break;
		}
		return 0;
	}

	/// <summary>
	/// The invariant culture makes "0.5" parse with a dot whatever the machine's locale.
	/// </summary>
	static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

	// Runs one command; true means the session ends.
	public static bool Run(string input)
	{
		// Main passes only trimmed, non-empty lines, so the split yields at least a[0].
		string[] a = input.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		// Only the command word is lower-cased here. Arguments keep their case, except swap's
		// direction.
		string cmd = a[0].ToLowerInvariant();
		switch (cmd)
		{
			case "show": Show(); break;
			case "buttons": foreach (string b in Buttons()) Console.WriteLine(b); break;
			case "click": Need(a, 2); Click(a[1]); break;
			case "tap": Need(a, 2); Tap(a); break;
			case "swap": Need(a, 4); Swap(Int(a[1]), Int(a[2]), a[3].ToLowerInvariant()); break;
			case "drag": Need(a, 5); Drag(new Vector3(Num(a[1]), Num(a[2]), 0), new Vector3(Num(a[3]), Num(a[4]), 0)); break;
			// "back" presses Escape, then runs six frames so the handler's effects settle before
			// the next command.
			case "back": EngineHost.KeyDown(KeyCode.Escape); Frames(6); break;
			case "wait":
				Need(a, 2);
				float s = Num(a[1]);
				// "wait" accepts between 0 and 600 seconds of game time, which is handed to
				// EngineHost.Run.
				if (s < 0 || s > 600) throw new ArgumentException("wait takes 0..600 seconds");
				EngineHost.Run(s);
				break;
			case "quit": return true;
			default: throw new ArgumentException("unknown command " + a[0]);
		}
		return false;
	}

	/// <summary>
	/// The count n includes the command word. For example, Need(a, 4) for swap reports "swap needs
	/// 3 argument(s)".
	/// </summary>
	static void Need(string[] a, int n)
	{
		if (a.Length < n) throw new ArgumentException(a[0] + " needs " + (n - 1) + " argument(s)");
	}

	static float Num(string s)
	{
		float f;
		if (!float.TryParse(s, NumberStyles.Float, Inv, out f)) throw new ArgumentException("not a number: " + s);
		return f;
	}

	static int Int(string s)
	{
		int i;
		if (!int.TryParse(s, NumberStyles.Integer, Inv, out i)) throw new ArgumentException("not a whole number: " + s);
		return i;
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++) EngineHost.Frame();
	}

	// ---- show ----

	static void Show()
	{
		var sb = new StringBuilder();
		sb.AppendLine("scene: " + SceneManager.GetActiveScene().name);
		var texts = new List<string>();
		// Labels are gathered in EngineHost's object order, from active objects only. Disabled or
		// empty labels are skipped, and newlines are flattened to spaces so each label stays on
		// one line.
		foreach (GameObject go in EngineHost.SceneObjects())
		{
			if (go == null || !go.activeInHierarchy) continue;
			foreach (UILabel l in go.GetComponents<UILabel>())
				if (l.enabled && !string.IsNullOrEmpty(l.text)) texts.Add(l.text.Replace("\n", " "));
		}
		sb.AppendLine("labels: " + string.Join(" | ", texts));
		GameObject page = GameObject.Find("GamePage");
		Play play = page != null ? page.GetComponent<Play>() : null;
		// The board block appears only when a GamePage with Play exists, so on HomePage only the
		// map and other lines print.
		if (play != null) ShowBoard(play, sb);
		ShowMap(sb);
		HomePageUIManager home = UnityEngine.Object.FindObjectOfType<HomePageUIManager>();
		if (home != null && home.f_connect != null && home.f_disconnect != null)
			sb.AppendLine("facebook icon: " + (home.f_disconnect.GetComponent<UISprite>().enabled ? "disconnect" : home.f_connect.GetComponent<UISprite>().enabled ? "connect" : "none"));
		ShowSound(sb);
		// The range covers PoppyHome0..PoppyHome400, 401 keys. A key is listed only when its saved
		// value is 1.
		var bonus = Enumerable.Range(0, 401).Where(n => PlayerPrefs.GetInt("PoppyHome" + n) == 1).Select(n => "PoppyHome" + n).ToList();
		if (bonus.Count > 0) sb.AppendLine("bonus done: " + string.Join(" ", bonus));
		sb.Append("prefs:");
		foreach (string k in new[] { "coin", "power0", "power1", "power2", "power3", "home", "MyLevel", "MyLevel_HoliDay" })
			sb.Append(" " + k + "=" + PlayerPrefs.GetInt(k));
		Console.WriteLine(sb.ToString());
	}

	// The level map: its nodes, the open ones (with a collider), their stars, and those on screen.
	static void ShowMap(StringBuilder sb)
	{
		ParentLevel map = UnityEngine.Object.FindObjectOfType<ParentLevel>();
		if (map == null) return;
		int count = 0, lo = 0, hi = 0;
		var open = new List<int>();
		var stars = new List<string>();
		for (int i = 0; i < map.transform.childCount; i++)
		{
			Transform node = map.transform.GetChild(i);
			int level;
			// Only children whose names parse as integers count as level nodes; other children are
			// ignored.
			if (!int.TryParse(node.name, out level)) continue;
			count++;
			BoxCollider b = node.GetComponent<BoxCollider>();
			// A node counts as open when it has an enabled BoxCollider. Closed nodes still count
			// toward the total and the on-screen range.
			if (b != null && b.enabled)
			{
				open.Add(level);
				int n = 0;
				// Children 2..4 of the node's first child are its three star slots. n counts those
				// with a sprite, from 0 to 3, and only nodes with n > 0 are listed.
				for (int k = 2; k <= 4; k++) if (node.GetChild(0).GetChild(k).GetComponent<SpriteRenderer>().sprite != null) n++;
				if (n > 0) stars.Add(level + ":" + n);
			}
			float y = node.position.y;
			// The band from -5 to 5 is the camera's view height. lo = 0 means no node has been
			// seen yet, so the first one sets it.
			if (y >= -5 && y <= 5) { if (lo == 0 || level < lo) lo = level; if (level > hi) hi = level; }
		}
		sb.AppendLine("map: " + count + " levels; open " + Ranges(open) + "; stars " + (stars.Count > 0 ? string.Join(" ", stars) : "none")
			+ "; on screen " + (lo > 0 ? lo + "-" + hi : "none"));
	}

	static string Ranges(List<int> v)
	{
		if (v.Count == 0) return "none";
		// The caller's list is sorted in place. Worked example: 5,1,2,3,7,8 becomes "1-3,5,7-8".
		// The loop runs one step past the end, to i == Count, to flush the last run.
		v.Sort();
		var parts = new List<string>();
		int start = v[0], prev = v[0];
		for (int i = 1; i <= v.Count; i++)
		{
			if (i < v.Count && v[i] == prev + 1) { prev = v[i]; continue; }
			parts.Add(start == prev ? start.ToString() : start + "-" + prev);
			if (i < v.Count) start = prev = v[i];
		}
		return string.Join(",", parts);
	}

	// The sound and music switches (saved value and icon) and the muted sources.
	static void ShowSound(StringBuilder sb)
	{
		SoundButton sound = UnityEngine.Object.FindObjectOfType<SoundButton>();
		Music_Button music = UnityEngine.Object.FindObjectOfType<Music_Button>();
		// The line prints when either switch exists. Both saved values are always included, but
		// the sprite name only for a switch that is present.
		if (sound != null || music != null)
			sb.AppendLine("switches: sound=" + PlayerPrefs.GetInt("sound") + (sound != null ? " " + sound.GetComponent<UISprite>().spriteName : "")
				+ " music=" + PlayerPrefs.GetInt("music") + (music != null ? " " + music.GetComponent<UISprite>().spriteName : ""));
		var muted = new List<string>();
		foreach (GameObject go in EngineHost.SceneObjects())
			if (go != null && go.activeInHierarchy && go.GetComponent<AudioSource>() != null && go.GetComponent<AudioSource>().mute) muted.Add(go.name);
		if (muted.Count > 0) sb.AppendLine("muted: " + string.Join(", ", muted));
	}

	// The hint pulses the hinted piece (FirstMatch): show marks it with '!'.
	static bool Hinted(GameObject piece)
	{
		return piece != null && piece.GetComponent<TweenScale>() != null && piece.GetComponent<TweenScale>().enabled;
	}

	static void ShowBoard(Play play, StringBuilder sb)
	{
		sb.AppendLine("level: " + LoadLevel.currentLevel + " mode " + ModeScreen.Mode);
		bool drawn = false;
		// A board still being filled, with every cell null, prints no rows.
		foreach (GameObject g in Play.gameObjectMatrix) if (g != null) { drawn = true; break; }
		if (drawn)
		{
			sb.AppendLine("board:");
			for (int r = 0; r < Play.row; r++)
			{
				var cells = new List<string>();
				for (int c = 0; c < Play.col; c++)
					cells.Add(Play.stone[r, c] + (Play.lockMatrix[r, c] == 1 ? "*" : "") + (Hinted(Play.gameObjectMatrix[r, c]) ? "!" : ""));
				sb.AppendLine("row " + r + ": " + string.Join(" ", cells));
			}
		}
		// Mode 2 takes precedence and shows lives. Otherwise time mode shows seconds, and every
		// other case shows moves.
		if (ModeScreen.Mode == 2) sb.AppendLine("lives: " + play.life);
		else if (Play.isTimeMode) sb.AppendLine("seconds: " + play.seconds);
		else sb.AppendLine("moves: " + play.move);
		sb.AppendLine("score: " + play.score);
		var goals = new List<string>();
		Goal(goals, "balloons", play.totalNoOfBalloonToBeCollected, play.noOfBalloons);
		// The score goal appears only when a target score is set.
		if (play.targetScore > 0) goals.Add("score " + play.score + "/" + play.targetScore);
		Goal(goals, "characters", play.totalNoOfCharacterToBeCollected, play.noOfCharacters);
		Goal(goals, "bird", play.totalNoOfBirdToBeCollected);
		Goal(goals, "birdfly", play.totalNoOfBirdFlyToBeCollected, play.noOfBirdFly);
		Goal(goals, "fish", play.totalNoOfFishToBeCollected);
		Goal(goals, "pearls", play.totalNoOfPearlToBeCollected);
		Goal(goals, "boss", play.bossHealth);
		Goal(goals, "bigboss", play.totalNoOfBigBossToBeCollected, play.noOfBigBoss);
		Goal(goals, "bears", play.totalNoOfBearToBeCollected, play.noOfBears);
		Goal(goals, "coins", play.totalNoOfCoinToBeCollected);
		Goal(goals, "save", play.totalNoOfSaveBalloonToBeCollected, play.noOfSaveBalloons);
		Goal(goals, "tap", play.totalNoOfTapBalloonToBeCollected, play.noOfTapBalloons);
		Goal(goals, "fruit", play.totalNoOfFruitNinjaToBeCollected, play.noOfFruitNinjaBalloons);
		sb.AppendLine("goals: " + (goals.Count > 0 ? string.Join("; ", goals) : "none"));
		// The first true flag wins, in this order. For example, with both isLevelComplete and
		// isGameOver set, "level complete" prints.
		string state = Play.isLevelComplete ? "level complete"
			: Play.isGameOver ? "game over"
			: (Play.isLevelFailed || Play.isLevelFailedAlert) ? "level failed"
			: Play.isContinue ? "continue?"
			: paused_ButtonClick.ispaused ? "paused" : null;
		if (state != null) sb.AppendLine("state: " + state);
	}

	static void Goal(List<string> goals, string name, int value)
	{
		// A zero value means the goal is absent or done, and it is left out.
		if (value != 0) goals.Add(name + " " + value);
	}

	static void Goal(List<string> goals, string name, int[] values, int count)
	{
		if (values == null || count <= 0) return;
		// Only the first count entries are shown, clipped to the array's length. For example,
		// {3,0,0,0} with count 2 gives "3,0". An all-zero prefix is omitted.
		var shown = values.Take(Math.Min(count, values.Length)).ToList();
		if (shown.Any(v => v != 0)) goals.Add(name + " " + string.Join(",", shown));
	}

	// ---- buttons and click ----

	static readonly HashSet<string> UnityMessages = new HashSet<string> {
		"Awake", "Start", "Update", "FixedUpdate", "LateUpdate", "OnEnable", "OnDisable", "OnDestroy", "OnGUI",
		"OnMouseDown", "OnMouseUp", "OnMouseUpAsButton", "OnMouseDrag", "OnMouseEnter", "OnMouseExit", "OnMouseOver",
		"OnApplicationPause", "OnApplicationQuit", "OnApplicationFocus", "OnBecameVisible", "OnBecameInvisible",
		"OnTriggerEnter", "OnTriggerExit", "OnTriggerStay", "OnTriggerEnter2D", "OnTriggerExit2D", "OnTriggerStay2D",
		"OnCollisionEnter", "OnCollisionExit", "OnCollisionStay", "OnCollisionEnter2D", "OnCollisionExit2D",
		"OnCollisionStay2D", "Reset", "OnValidate", "OnDrawGizmos", "OnLevelWasLoaded" };

	/// <summary>
	/// Built once, on the first "buttons" command, then reused for the rest of the session.
	/// </summary>
	static HashSet<string> calledInSrc;

	static string Key(MethodBase m)
	{
		Type t = m.DeclaringType;
		// Closed generic types are mapped to their definition, so a call into a constructed
		// generic type matches its declaration.
		if (t != null && t.IsGenericType) t = t.GetGenericTypeDefinition();
		// The key is the type's full name, "::", the method name, "/" and the parameter count. For
		// example, a two-parameter Foo on Bar gives "Bar::Foo/2". Overloads with equal parameter
		// counts share one key.
		return (t != null ? t.FullName : "") + "::" + m.Name + "/" + m.GetParameters().Length;
	}

	// Every method that some method body in src (Assembly-CSharp) calls, takes as a delegate or constructs.
	static HashSet<string> CalledInSrc()
	{
		if (calledInSrc != null) return calledInSrc;
		calledInSrc = new HashSet<string>();
		// This builds an opcode table keyed by OpCode.Value from the public static fields of
		// OpCodes. It is used to walk raw IL.
		var ops = new Dictionary<short, OpCode>();
		foreach (FieldInfo f in typeof(OpCodes).GetFields(BindingFlags.Public | BindingFlags.Static))
		{
			OpCode op = (OpCode)f.GetValue(null);
			ops[op.Value] = op;
		}
		// DeclaredOnly makes each body scanned once, under its declaring type, rather than again
		// under each subclass.
		const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
		foreach (Type t in typeof(Play).Assembly.GetTypes())
		{
			var bodies = new List<MethodBase>(t.GetMethods(all));
			bodies.AddRange(t.GetConstructors(all));
			foreach (MethodBase m in bodies)
			{
				MethodBody body = null;
				// Bodyless methods give null, and a method whose body cannot be read is skipped.
				try { body = m.GetMethodBody(); } catch { }
				if (body == null) continue;
				byte[] il = body.GetILAsByteArray();
				int i = 0;
				while (i < il.Length)
				{
					short v = il[i++];
					// The 0xFE prefix byte combines with the next byte into one two-byte opcode
					// value, as OpCode.Value stores it.
					if (v == 0xFE && i < il.Length) v = unchecked((short)(0xFE00 | il[i++]));
					OpCode op;
					// An unknown opcode value stops the scan of this body. Any calls after it are
					// not recorded.
					if (!ops.TryGetValue(v, out op)) break;
					// InlineMethod operands are the ones that name a method to call, construct or
					// load as a function pointer.
					if (op.OperandType == OperandType.InlineMethod)
					{
						try
						{
							// The 4-byte metadata token at i is resolved with the type's and the
							// method's generic arguments, so generic references resolve. Failures
							// are skipped.
							MethodBase callee = m.Module.ResolveMethod(BitConverter.ToInt32(il, i),
								t.IsGenericType ? t.GetGenericArguments() : null, m.IsGenericMethod ? m.GetGenericArguments() : null);
							calledInSrc.Add(Key(callee));
						}
						catch { }
					}
					// The walk advances past the operand, so the next byte read is the next
					// opcode.
					i += OperandSize(op.OperandType, il, i);
				}
			}
		}
		return calledInSrc;
	}

	static int OperandSize(OperandType t, byte[] il, int i)
	{
		switch (t)
		{
			case OperandType.InlineNone: return 0;
			case OperandType.ShortInlineBrTarget: case OperandType.ShortInlineI: case OperandType.ShortInlineVar: return 1;
			case OperandType.InlineVar: return 2;
			case OperandType.InlineI8: case OperandType.InlineR: return 8;
			// A switch operand is a 4-byte target count followed by that many 4-byte offsets. For
			// example, 3 targets take 16 bytes.
			case OperandType.InlineSwitch: return 4 + 4 * BitConverter.ToInt32(il, i);
			// Every other operand size here, such as tokens, InlineI, InlineBrTarget and
			// ShortInlineR, is 4 bytes.
			default: return 4;
		}
	}

	static bool IsGame(Type t)
	{
		return t.Assembly == typeof(Play).Assembly;
	}

	// Components of the scene from the game's scripts, on active objects, in hierarchy order.
	static IEnumerable<MonoBehaviour> GameComponents()
	{
		foreach (GameObject go in EngineHost.SceneObjects())
		{
			// Inactive objects and the objects in Scenes.Persistent are skipped.
			if (go == null || !go.activeInHierarchy || Scenes.Persistent.Contains(go)) continue;
			foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
				if (mb != null && IsGame(mb.GetType())) yield return mb;
		}
	}

	static List<string> Buttons()
	{
		HashSet<string> called = CalledInSrc();
		var list = new List<string>();
		foreach (MonoBehaviour mb in GameComponents())
		{
			Type t = mb.GetType();
			foreach (MethodInfo m in t.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			{
				// Only public, void, parameterless, non-generic instance methods declared on the
				// type are kept. Accessors are excluded by IsSpecialName.
				if (m.IsSpecialName || m.ReturnType != typeof(void) || m.GetParameters().Length != 0 || m.IsGenericMethod) continue;
				// Unity messages and any method called from the game's own code are dropped. What
				// remains can only be reached from outside the scripts, as by a button.
				if (UnityMessages.Contains(m.Name) || called.Contains(Key(m))) continue;
				string b = t.Name + "." + m.Name;
				// Several components of one type yield one entry.
				if (!list.Contains(b)) list.Add(b);
			}
		}
		return list;
	}

	// Presses a button as NGUI would: calls the public handler on an active component of that type.
	static void Click(string what)
	{
		// The split is at the last dot. The type is matched against the short class name, so a
		// dotted type part never matches.
		int dot = what.LastIndexOf('.');
		if (dot <= 0 || dot == what.Length - 1) throw new ArgumentException("click takes Component.Method");
		string type = what.Substring(0, dot), method = what.Substring(dot + 1);
		// Matches keep hierarchy order, so of several active components the first eligible one is
		// clicked.
		List<MonoBehaviour> found = GameComponents().Where(mb => mb.GetType().Name == type).ToList();
		if (found.Count == 0) throw new ArgumentException("no active " + type + " in scene " + SceneManager.GetActiveScene().name);
		// NGUI sends no click to a button whose collider is off.
		MonoBehaviour target = found.FirstOrDefault(mb => { BoxCollider b = mb.GetComponent<BoxCollider>(); return b == null || b.enabled; });
		if (target == null) throw new ArgumentException(type + " is disabled (its collider is off)");
		// The lookup also finds inherited public handlers. The next check then rejects any
		// declared outside the game's assembly, such as MonoBehaviour's own methods.
		MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
		if (m == null || !IsGame(m.DeclaringType)) throw new ArgumentException(type + " has no public handler " + method);
		// An exception thrown inside the handler goes out through Report as an "exception:" line.
		// Frames still run afterwards, unlike a failed lookup, which throws to Main.
		try { m.Invoke(target, null); }
		catch (TargetInvocationException e)
		{
			Exception x = e.InnerException;
			EngineHost.Report("exception: " + x.GetType().Name + ": " + x.Message + " at " + FirstFrame(x));
		}
		Frames(6);
	}

	static string FirstFrame(Exception x)
	{
		string st = x.StackTrace ?? "";
		// Falls back to "?" when the trace is empty, and drops a leading "at ".
		string first = st.Split('\n').Select(s => s.Trim()).FirstOrDefault(s => s.Length > 0) ?? "?";
		return first.StartsWith("at ") ? first.Substring(3) : first;
	}

	// ---- pointer ----

	static Vector3 ToScreen(Vector3 world)
	{
		Camera cam = Camera.main;
		if (cam == null) throw new InvalidOperationException("no camera in scene");
		// z is forced to 0 so the point lies on the plane the scene objects use.
		return cam.WorldToScreenPoint(new Vector3(world.x, world.y, 0));
	}

	static void Tap(string[] a)
	{
		Vector3 world;
		float x, y;
		// Exactly two numeric arguments are read as world coordinates. Any other form joins the
		// remaining words into an object name, so "tap 1 2 3" looks for an object named "1 2 3".
		if (a.Length == 3 && float.TryParse(a[1], NumberStyles.Float, Inv, out x) && float.TryParse(a[2], NumberStyles.Float, Inv, out y))
			world = new Vector3(x, y, 0);
		else
		{
			string name = string.Join(" ", a.Skip(1));
			GameObject go = FindForTap(name);
			if (go == null) throw new ArgumentException("no active object " + name);
			world = go.transform.position;
		}
		Vector3 p = ToScreen(world);
		// The press and release fall in different frames, with one frame between them.
		EngineHost.PointerDown(p);
		EngineHost.Frame();
		EngineHost.PointerUp(p);
		Frames(6);
	}

	// An active object of that name, one with an enabled collider first.
	static GameObject FindForTap(string name)
	{
		GameObject first = null;
		foreach (GameObject go in EngineHost.SceneObjects())
		{
			if (go == null || !go.activeInHierarchy || go.name != name) continue;
			BoxCollider b = go.GetComponent<BoxCollider>();
			BoxCollider2D b2 = go.GetComponent<BoxCollider2D>();
			// An enabled 3D or 2D collider wins at once. Otherwise the first active object of that
			// name is returned, or null when none exists.
			if ((b != null && b.enabled) || (b2 != null && b2.enabled)) return go;
			if (first == null) first = go;
		}
		return first;
	}

	static void Swap(int r, int c, string dir)
	{
		GameObject page = GameObject.Find("GamePage");
		Play play = page != null ? page.GetComponent<Play>() : null;
		if (play == null) throw new ArgumentException("no board in scene " + SceneManager.GetActiveScene().name);
		// Rows grow downward, so "up" means r - 1 and "down" means r + 1.
		int r2 = r, c2 = c;
		switch (dir)
		{
			case "left": c2--; break;
			case "right": c2++; break;
			case "up": r2--; break;
			case "down": r2++; break;
			default: throw new ArgumentException("direction is left, right, up or down");
		}
		// Both the start cell and the neighbour must lie on the board; a swap off an edge is
		// refused.
		if (r < 0 || r >= Play.row || c < 0 || c >= Play.col || r2 < 0 || r2 >= Play.row || c2 < 0 || c2 >= Play.col)
			throw new ArgumentException("cell off the board");
		// The pointer presses on the first cell, moves to the neighbour after one frame, holds
		// there for three frames, releases, then runs six frames for the swap to settle.
		EngineHost.PointerDown(ToScreen(Cell(r, c)));
		EngineHost.Frame();
		EngineHost.PointerMove(ToScreen(Cell(r2, c2)));
		Frames(3);
		EngineHost.PointerUp(ToScreen(Cell(r2, c2)));
		Frames(6);
	}

	static Vector3 Cell(int r, int c)
	{
		// Row 0 is at the top. With nine rows, for example, r = 0 gives blockY + 8 × stoneHeight,
		// and r = 8 gives blockY.
		return new Vector3(Play.blockX + c * Play.stoneWidth, Play.blockY + (Play.row - 1 - r) * Play.stoneHeight, 0);
	}

	static void Drag(Vector3 from, Vector3 to)
	{
		EngineHost.PointerDown(ToScreen(from));
		EngineHost.Frame();
		// Five intermediate moves go to 20%, 40%, 60%, 80% and 100% of the way, each followed by
		// one frame.
		for (int i = 1; i <= 5; i++)
		{
			EngineHost.PointerMove(ToScreen(Vector3.Lerp(from, to, i / 5f)));
			EngineHost.Frame();
		}
		EngineHost.PointerUp(ToScreen(to));
		Frames(6);
	}
}
