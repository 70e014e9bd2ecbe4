// The host: the short program that does the engine's part. It loads the scenes (SceneTable.cs), runs the
// frames, and delivers what the player and the device do, one command a line from standard input.
// After each command it prints what changed on screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>The layer of the screen's full-screen colliders (blockers, dialog and menu backgrounds), which take a tap.</summary>
	public const int UILayer = 5;

	static Dictionary<string, string> lastScreen = new Dictionary<string, string>();

	public static int Main(string[] args)
	{
		Engine.DataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "coin-pusher");
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--data") Engine.DataFolder = args[++i];
			else if (args[i] == "--debug") Engine.DebugBuild = gSimulation.isDevelopmentBuild = true;
			else if (args[i] == "--verbose") Engine.Verbose = true;
			else if (args[i] == "--offline") Engine.Offline = true;
			else if (args[i] == "--seed") UnityEngine.Random.InitState(int.Parse(args[++i]));
		}
		SceneTable.Install();
		Engine.Start("StartScene");
		Run(10);
		Report(Screen(), false);
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#")) continue;
			Console.WriteLine("> " + line.Trim());
			try { Execute(words); }
			catch (Exception e) { Console.WriteLine("error: " + e.Message); }
			Report(Screen(), words[0] == "show");
		}
		Quit();
		return 0;
	}

	static void Execute(string[] words)
	{
		switch (words[0])
		{
			case "frames": Run(int.Parse(words[1])); break;
			case "wait": Run((int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Engine.FrameTime)); break;
			case "click": Click(words[1], words.Skip(2)); break;
			case "tap": Tap(Number(words[1]), Number(words[2])); break;
			case "collect": Collect(words[1]); break;
			case "land": Land(words[1]); break;
			case "fall": Fall(words[1]); break;
			case "pause": Engine.Broadcast("OnApplicationPause", true); Run(1); break;
			case "resume": Engine.Broadcast("OnApplicationPause", false); Run(1); break;
			case "back": Input.PressKey(KeyCode.Escape); Run(1); break;
			case "quit": Engine.QuitRequested = true; break;
			case "show": break;
			default: Console.WriteLine("unknown command: " + words[0]); break;
		}
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Run(int frames)
	{
		for (int i = 0; i < frames && !Engine.QuitRequested; i++) Engine.Frame();
	}

	/// <summary>
	/// Runs frames until no scene load is pending and the scene last loaded has started and run its
	/// first frame, however many loads the command set off.
	/// </summary>
	static void Settle()
	{
		Run(1);
		for (int loads = -1; loads != Engine.LevelsLoaded; )
		{
			loads = Engine.LevelsLoaded;
			Run(1);
		}
	}

	/// <summary>
	/// A button carrying TYPE is clicked: OnClick, or METHOD as a UIButtonMessage sends it. Of the
	/// buttons the scene holds, active and with their colliders on, the first whose Inspector holds the
	/// given values is clicked; when there is none, nothing is.
	/// </summary>
	static void Click(string target, IEnumerable<string> fields)
	{
		string[] parts = target.Split('.');
		Type type = typeof(cAppManager).Assembly.GetType(parts[0]) ?? throw new ArgumentException("no behaviour " + parts[0]);
		MonoBehaviour button = Engine.LiveObjects.SelectMany(o => o.GetComponentsInChildren<MonoBehaviour>())
			.FirstOrDefault(b => b.GetType() == type && fields.All(f => Holds(b.gameObject, f.Split('=', 2)))
				&& b.gameObject.GetComponentsInChildren<Collider>().All(c => c.enabled));
		if (button == null)
		{
			Console.WriteLine("no " + type.Name + " to click");
			return;
		}
		Engine.Send(button, parts.Length > 1 ? parts[1] : "OnClick");
		Settle();
	}

	static bool Holds(GameObject go, string[] kv)
	{
		return go.GetComponentsInChildren<Component>().Select(c => c.GetType().GetField(kv[0])?.GetValue(c)).Any(v => v != null && Convert.ToString(v, CultureInfo.InvariantCulture) == kv[1]);
	}

	/// <summary>
	/// The player taps the table at world x, z: the tap falls through the UI to the table, unless an
	/// open dialog, menu or blocker of the screen takes it.
	/// </summary>
	static void Tap(float x, float z)
	{
		Input.mousePosition = new Vector3(x, z, 0);
		if (Engine.LiveObjects.SelectMany(o => o.GetComponentsInChildren<Collider>()).Any(c => c.enabled && c.gameObject.layer == UILayer)) return;
		if (UICamera.fallThrough != null) UICamera.fallThrough.SendMessage("OnClick", null);
		Settle();
	}

	/// <summary>The oldest object on the table with the tag (or the tagged part of one) reaches the collect zone.</summary>
	static void Collect(string tag)
	{
		Enter(tag, Zone<eObjectCollected>());
	}

	/// <summary>
	/// The oldest object on the table with the tag falls off a side: into the open portal (of those
	/// near enough to reach it, z under 5), or the dead zone.
	/// </summary>
	static void Fall(string tag)
	{
		if (gSimulation.collectPortalCoins) Enter(tag, Zone<ePortalCoinCollected>(), o => o.transform.position.z < 5);
		else Enter(tag, Zone<eObjectGuttered>());
	}

	static MonoBehaviour Zone<T>() where T : MonoBehaviour
	{
		return Engine.LiveObjects.SelectMany(o => o.GetComponentsInChildren<T>()).First();
	}

	/// <summary>The oldest object with the tag enters the zone's trigger.</summary>
	static void Enter(string tag, MonoBehaviour zone, Func<GameObject, bool> reaches = null)
	{
		Engine.Send(zone, "OnTriggerEnter", Oldest(tag, reaches).GetComponent<Collider>());
		Settle();
	}

	/// <summary>The oldest object on the table with the tag touches the table (its OnCollisionEnter).</summary>
	static void Land(string tag)
	{
		Oldest(tag).SendMessage("OnCollisionEnter", new Collision { gameObject = GameObject.Find("DropZone") });
		Settle();
	}

	static GameObject Oldest(string tag, Func<GameObject, bool> reaches = null)
	{
		return Engine.LiveObjects.Where(o => o.tag == tag && o.activeInHierarchy
			&& (o.transform.parent ?? o.transform).parent == null && (o.transform.parent ?? o.transform).name.EndsWith("(Clone)"))
			.FirstOrDefault(reaches ?? (o => true)) ?? throw new ArgumentException("nothing tagged " + tag + " on the table");
	}

	static void Quit()
	{
		Engine.Broadcast("OnApplicationQuit");
		PlayerPrefs.Save();
	}

	/// <summary>The screen as text: scene, screen, dialog, what lies on the table, each active label by name and each bar's fill.</summary>
	static Dictionary<string, string> Screen()
	{
		Dictionary<string, string> screen = new Dictionary<string, string>
		{
			["scene"] = Engine.LoadedLevel,
			["screen"] = cAppManager.dataLoaded ? cUI.activeId.ToString() : "loading",
			["dialog"] = cHudDialogs.currentDialogId.ToString(),
		};
		List<GameObject> roots = Engine.LiveObjects.Where(o => o.activeInHierarchy && o.transform.parent == null).ToList();
		screen["table"] = string.Join(", ", roots.Where(o => o.name.EndsWith("(Clone)") && o.tag != "Untagged")
			.GroupBy(o => o.tag).OrderBy(g => g.Key).Select(g => g.Count() + " " + g.Key));
		foreach (GameObject go in roots)
		{
			foreach (UILabel label in go.GetComponentsInChildren<UILabel>())
				if (!string.IsNullOrEmpty(label.text)) screen[ScreenPath(label.transform)] = label.text.Replace("\n", " ");
			foreach (UIFilledSprite bar in go.GetComponentsInChildren<UIFilledSprite>())
				screen[ScreenPath(bar.transform)] = Math.Round(bar.fillAmount * 100) + "%";
		}
		return screen;
	}

	static string ScreenPath(Transform t) { return t.parent == null ? t.gameObject.name : ScreenPath(t.parent) + "/" + t.gameObject.name; }

	static void Report(Dictionary<string, string> screen, bool all)
	{
		foreach (KeyValuePair<string, string> kv in screen.OrderBy(kv => kv.Key.Contains('/')).ThenBy(kv => kv.Key))
			if (all || !lastScreen.TryGetValue(kv.Key, out string old) || old != kv.Value) Console.WriteLine(kv.Key + ": " + kv.Value);
		if (!all)
			foreach (string gone in lastScreen.Keys.Where(k => !screen.ContainsKey(k)).OrderBy(k => k)) Console.WriteLine(gone + ": (gone)");
		lastScreen = screen;
	}
}
