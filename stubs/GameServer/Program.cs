// Stand-in for the game's servers: its own server behind gConstants.BASE_URL (the player's state kept by
// Facebook id, purchases, push tokens), the error reporter, and the settings and asset hosts. One plain
// program that listens on 127.0.0.1 only. It keeps the states in DIR/states.json and serves any other
// file of DIR by its path (settings_common.txt, CP_Egypt/settings_Google.txt, game_data/production/...).
// Start: dotnet run --project stubs/GameServer -- DIR [PORT]; it prints the GAME_HOSTS setting that
// points the game at it, then each request it is sent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Web;

public static class GameServer
{
	/// <summary>The hosts and addresses the game names for its servers.</summary>
	static readonly string[] hosts = { "game.example", "203.0.113.10", "203.0.113.20", "errors.example", "settings.example", "assets.example" };

	public static void Main(string[] args)
	{
		string folder = args.Length > 0 ? args[0] : ".";
		int port = args.Length > 1 ? int.Parse(args[1]) : FreePort();
		string statesFile = Path.Combine(folder, "states.json");
		Dictionary<string, Dictionary<string, string>> states = File.Exists(statesFile)
			? JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, string>>>(File.ReadAllText(statesFile))
			: new Dictionary<string, Dictionary<string, string>>();
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		Console.WriteLine("GAME_HOSTS=" + string.Join(",", hosts.Select(h => h + "=127.0.0.1:" + port)));
		while (true)
		{
			HttpListenerContext context = listener.GetContext();
			string path = context.Request.Url.AbsolutePath;
			byte[] reply;
			if (context.Request.HttpMethod == "GET")
			{
				string file = Path.Combine(folder, path.TrimStart('/'));
				Console.WriteLine("GET " + path + (File.Exists(file) ? "" : ": not found"));
				if (!File.Exists(file)) context.Response.StatusCode = 404;
				reply = File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
			}
			else
			{
				var form = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd());
				Dictionary<string, string> fields = form.AllKeys.ToDictionary(k => k, k => form[k]);
				Console.WriteLine("POST " + path + " " + string.Join(" ", fields.Where(f => f.Key != "user_data").Select(f => f.Key + "=" + f.Value)));
				string id = fields.GetValueOrDefault("fb_id") ?? "";
				object answer = new { status = "S1", error = "" };
				if (path.EndsWith("/ins_u/"))
				{
					states[id] = fields;
					File.WriteAllText(statesFile, JsonSerializer.Serialize(states));
				}
				else if ((path.EndsWith("/get_xp/") || path.EndsWith("/get_u/")) && !states.ContainsKey(id))
					answer = new { status = "S2", error = "E10" };
				else if (path.EndsWith("/get_xp/"))
					answer = new { status = "S1", error = "", data = new { u_xp = int.Parse(states[id]["xp"]), u_level = int.Parse(states[id]["level"]) } };
				else if (path.EndsWith("/get_u/"))
					answer = new { status = "S1", error = "", data = states[id] };
				reply = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(answer));
			}
			context.Response.OutputStream.Write(reply);
			context.Response.Close();
		}
	}

	static int FreePort()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}
}
