using System;
using System.Diagnostics;
using System.IO;
using Xunit;

/// <summary>
/// A player at the game: starts the host with a data folder of its own, types commands and reads
/// the screen it prints.
/// </summary>
public sealed class Player : IDisposable
{
	public readonly string DataFolder = Path.Combine(Path.GetTempPath(), "coin-pusher-test-" + Guid.NewGuid().ToString("N"));

	/// <summary>Starts the game, plays the commands, quits, and returns all the game printed.</summary>
	public string Play(params string[] commands)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet")
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			RedirectStandardError = true,
		};
		foreach (string arg in new[] { Path.Combine(AppContext.BaseDirectory, "host.dll"), "--data", DataFolder, "--seed", "1" })
			start.ArgumentList.Add(arg);
		using (Process game = Process.Start(start))
		{
			game.StandardInput.Write(string.Join("\n", commands) + "\n");
			game.StandardInput.Close();
			string errors = "";
			game.ErrorDataReceived += (s, e) => errors += e.Data + "\n";
			game.BeginErrorReadLine();
			string output = game.StandardOutput.ReadToEnd();
			Assert.True(game.WaitForExit(60000), "the game did not quit");
			Assert.DoesNotContain("Exception", errors + output);
			return output;
		}
	}

	public void Dispose()
	{
		if (Directory.Exists(DataFolder)) Directory.Delete(DataFolder, true);
	}
}
