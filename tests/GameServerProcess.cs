using System;
using System.Diagnostics;
using System.IO;

/// <summary>
/// The game servers' stand-in, started on a folder of its own: Hosts is the GAME_HOSTS setting that
/// points the game at it, Log what it printed up to Stop.
/// </summary>
public sealed class GameServerProcess : IDisposable
{
	public readonly string Folder = Path.Combine(Path.GetTempPath(), "coin-pusher-server-" + Guid.NewGuid().ToString("N"));
	public string Hosts, Log;
	Process server;

	public GameServerProcess() { Directory.CreateDirectory(Folder); }

	public void Start()
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
		start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "GameServer.dll"));
		start.ArgumentList.Add(Folder);
		server = Process.Start(start);
		Hosts = server.StandardOutput.ReadLine().Split('=', 2)[1];
	}

	public void Stop()
	{
		server.Kill();
		Log = server.StandardOutput.ReadToEnd();
		server.WaitForExit();
	}

	public void Dispose()
	{
		if (server != null && !server.HasExited) Stop();
		Directory.Delete(Folder, true);
	}
}
