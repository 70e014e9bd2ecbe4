// Stand-in for the game's servers: its own server behind gConstants.BASE_URL (the player's state kept by
// Facebook id, purchases, push tokens), the error reporter, and the settings and asset hosts. One plain
// program that listens on 127.0.0.1 only. It keeps what each endpoint is posted in DIR (states.json and
// device_tokens.json by Facebook id, purchases.json and errors.json in order), answers from what it
// keeps, and serves any other file of DIR by its path (settings_common.txt, CP_Egypt/settings_Google.txt,
// game_data/production/...); any other path answers 404.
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
	/// <summary>The end of each path the game posts to that keeps what it is sent: its file in DIR and the
	/// field it is kept by (none: numbered in order).</summary>
	static readonly (string path, string file, string key)[] books =
	{
		("/us/ins_u/", "states.json", "fb_id"),
		("/notificationsetting/save_device_token", "device_tokens.json", "fb_id"),
		("/iap/ins_iap", "purchases.json", null),
		("/CoinPartyEgyptClientErrors", "errors.json", null),
	};

	public static void Main(string[] args)
	{
		string folder = args.Length > 0 ? args[0] : ".";
		int port = args.Length > 1 ? int.Parse(args[1]) : FreePort();
		var kept = books.ToDictionary(b => b.file, b => File.Exists(Path.Combine(folder, b.file))
			? JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, string>>>(File.ReadAllText(Path.Combine(folder, b.file)))
			: new Dictionary<string, Dictionary<string, string>>());
		Dictionary<string, Dictionary<string, string>> states = kept["states.json"];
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
				bool served = File.Exists(file) && !kept.ContainsKey(path.TrimStart('/'));
				Console.WriteLine("GET " + path + (served ? "" : ": not found"));
				if (!served) context.Response.StatusCode = 404;
				reply = served ? File.ReadAllBytes(file) : new byte[0];
			}
			else
			{
				var form = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd());
				Dictionary<string, string> fields = form.AllKeys.ToDictionary(k => k, k => form[k]);
				Console.WriteLine("POST " + path + " " + string.Join(" ", fields.Where(f => f.Key != "user_data").Select(f => f.Key + "=" + f.Value)));
				string id = fields.GetValueOrDefault("fb_id") ?? "";
				var book = books.FirstOrDefault(b => path.EndsWith(b.path));
				object answer = null;
				if (book.file != null)
				{
					string key = book.key != null ? fields.GetValueOrDefault(book.key) ?? "" : (kept[book.file].Count + 1).ToString();
					kept[book.file][key] = fields;
					File.WriteAllText(Path.Combine(folder, book.file), JsonSerializer.Serialize(kept[book.file]));
					answer = new { status = "S1", error = "", data = kept[book.file][key] };
				}
				else if ((path.EndsWith("/us/get_xp/") || path.EndsWith("/us/get_u/")) && !states.ContainsKey(id))
					answer = new { status = "S2", error = "E10" };
				else if (path.EndsWith("/us/get_xp/"))
					answer = new { status = "S1", error = "", data = new { u_xp = int.Parse(states[id]["xp"]), u_level = int.Parse(states[id]["level"]) } };
				else if (path.EndsWith("/us/get_u/"))
					answer = new { status = "S1", error = "", data = states[id] };
				else
					context.Response.StatusCode = 404;
				reply = answer == null ? new byte[0] : Encoding.UTF8.GetBytes(JsonSerializer.Serialize(answer));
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
