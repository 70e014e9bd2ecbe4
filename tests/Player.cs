using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Xunit;

/// <summary>
/// A player at the game: starts the host with a data folder of its own, types commands and reads
/// the screen it prints.
/// </summary>
public sealed class Player : IDisposable
{
	/// <summary>Set by a test that makes the game fail on purpose.</summary>
	public bool AllowExceptions;

	public readonly string DataFolder = Path.Combine(Path.GetTempPath(), "coin-pusher-test-" + Guid.NewGuid().ToString("N"));
	readonly string[] options;

	/// <summary>A player whose game starts with the host's options, e.g. "--offline".</summary>
	public Player(params string[] options) { this.options = options; }

	/// <summary>The settings the game is started with (GAME_HOSTS, GAME_PLAYER_ID, ...).</summary>
	public readonly Dictionary<string, string> Settings = new Dictionary<string, string>();

	/// <summary>Starts the game, plays the commands, quits, and returns all the game printed.</summary>
	public string Play(params string[] commands)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet")
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			RedirectStandardError = true,
		};
		foreach (string arg in new[] { Path.Combine(AppContext.BaseDirectory, "host.dll"), "--data", DataFolder, "--seed", "1" }.Concat(options))
			start.ArgumentList.Add(arg);
		foreach (KeyValuePair<string, string> setting in Settings) start.Environment[setting.Key] = setting.Value;
		using (Process game = Process.Start(start))
		{
			game.StandardInput.Write(string.Join("\n", commands) + "\n");
			game.StandardInput.Close();
			string errors = "";
			game.ErrorDataReceived += (s, e) => errors += e.Data + "\n";
			game.BeginErrorReadLine();
			string output = game.StandardOutput.ReadToEnd();
			Assert.True(game.WaitForExit(60000), "the game did not quit");
			Assert.True(AllowExceptions || !(errors + output).Contains("Exception"), errors);
			return output;
		}
	}

	/// <summary>What the screen printed after the command of that number (0: at start).</summary>
	public static string After(string screen, int command)
	{
		return screen.Split("\n> ")[command] + "\n";
	}

	/// <summary>A value the game saved, as text.</summary>
	public string Saved(string kind, string key)
	{
		return JsonNode.Parse(File.ReadAllText(Path.Combine(DataFolder, "PlayerPrefs.json")))[kind][key].ToString();
	}

	/// <summary>Between two plays: changes the saved prefs (kinds "ints", "floats", "strings").</summary>
	public void EditSave(Action<JsonObject> edit)
	{
		string file = Path.Combine(DataFolder, "PlayerPrefs.json");
		JsonObject prefs = JsonNode.Parse(File.ReadAllText(file)).AsObject();
		edit(prefs);
		File.WriteAllText(file, prefs.ToJsonString());
	}

	/// <summary>Between two plays: puts the named prefabs on the saved table, as if they had landed there.</summary>
	public void PutOnTable(params string[] prefabNames)
	{
		EditSave(prefs =>
		{
			JsonArray items = JsonNode.Parse((string)prefs["strings"]["MPK_JUNGLE_TABLE_ITEMS"]).AsArray();
			foreach (string name in prefabNames)
				items.Add(new JsonObject { ["prefabName"] = name, ["px"] = -3, ["py"] = 0, ["pz"] = 2, ["rw"] = 1 });
			prefs["strings"]["MPK_JUNGLE_TABLE_ITEMS"] = items.ToJsonString();
		});
	}

	public void Dispose()
	{
		if (Directory.Exists(DataFolder)) Directory.Delete(DataFolder, true);
	}
}
