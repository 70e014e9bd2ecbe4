/*
 * Runs the game against a GameServerProcess started on its own folder and checks what the server
 * stores in states.json and device_tokens.json after connect, pause and restore. Device builds a
 * Player whose settings point it at the server's hosts, give it a player id and the name Ann. A
 * null server or id leaves those settings out. Between runs, the tests stop the server, edit its
 * files and start it again. BundleFile asks the game's economy updater for the file names it would
 * request, so the served files are written where the game looks.
 */
using System;
using System.IO;
using System.Text.Json.Nodes;
using Xunit;

public class FacebookTests
{
	static Player Device(GameServerProcess server, string playerId, params string[] options)
	{
		Player device = new Player(options);
		// Settings become environment variables at each Play, so changing them later, as some
		// tests do, takes effect on the next run.
		if (server != null) device.Settings["GAME_HOSTS"] = server.Hosts;
		if (playerId != null) device.Settings["GAME_PLAYER_ID"] = playerId;
		device.Settings["GAME_PLAYER_NAME"] = "Ann";
		return device;
	}

	/// <summary>The file name of the economy bundle address the game asks for.</summary>
	static string BundleFile(string urlMethod)
	{
		// Creates the updater through its non-public constructor, calls the named non-public
		// instance method by reflection, and keeps only the last path segment of the URL it
		// returns.
		object helper = Activator.CreateInstance(typeof(eEconomyUpdate), true);
		string url = (string)typeof(eEconomyUpdate).GetMethod(urlMethod, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(helper, null);
		return Path.GetFileName(new Uri(url).AbsolutePath);
	}

	static JsonNode States(GameServerProcess server)
	{
		// Read straight from the server folder. Entries are keyed by player id, and user_data is a
		// JSON string holding MPK_ keys.
		return JsonNode.Parse(File.ReadAllText(Path.Combine(server.Folder, "states.json")));
	}

	[Fact]
	public void ConnectUploadsTheStateAndASecondDeviceRestoresIt()
	{
		using (GameServerProcess server = new GameServerProcess())
		{
			server.Start();
			using (Player first = Device(server, "42"), second = Device(server, "42"))
			{
				// Three dropped coins and one collected small coin take 100 to 98, which is the
				// count uploaded on connect.
				string connected = first.Play("tap -3 -2", "tap -3 -2", "tap -3 -2", "collect smallCoin", "click eMenuClick", "click eFBConnect", "click eMenuCloseClick", "click eMenuClick");
				Assert.Contains("MenuRefs/fbName: Ann", connected);
				Assert.Contains("\"MPK_COINS_COUNT\":98", (string)States(server)["42"]["user_data"]);

				// The second device starts fresh with 100 coins. Accepting fbRetrieve replaces
				// them with the uploaded 98, so 98 is checked only after that click.
				string restored = second.Play("show", "click eMenuClick", "click eFBConnect", "click eHudDialogOk", "show");
				Assert.Contains("coinText: 100", restored);
				Assert.Contains("dialog: fbRetrieve", restored);
				Assert.Contains("coinText: 98", restored.Substring(restored.IndexOf("> click eHudDialogOk")));
				Assert.Contains("score: 1", restored);
			}
		}
	}

	[Fact]
	public void ASecondStartKeepsTheSessionAndPauseUploadsTheState()
	{
		using (GameServerProcess server = new GameServerProcess())
		{
			server.Start();
			using (Player device = Device(server, "42"))
			{
				device.Play("tap -3 -2", "collect smallCoin", "click eMenuClick", "click eFBConnect");
				// The pause is the last step, so the xp of 3 in states.json comes from the upload
				// it triggers.
				Assert.Contains("MenuRefs/fbName: Ann", device.Play("click eMenuClick", "click eMenuCloseClick", "tap -3 -2", "collect smallCoin", "pause"));
				Assert.Equal("3", (string)States(server)["42"]["xp"]);
			}
		}
	}

	[Fact]
	public void OfflineNothingIsSentOnlineTheServerKeepsThePushToken()
	{
		using (GameServerProcess server = new GameServerProcess())
		{
			server.Start();
			using (Player offline = Device(server, null, "--offline"))
			{
				offline.Settings["GAME_PUSH_TOKEN"] = "token-1";
				offline.Play("show");
			}
			server.Stop();
			// Start consumed the first output line for Hosts and Stop reads the rest, so an empty
			// Log means the offline run sent nothing.
			Assert.Equal("", server.Log);

			server.Start();
			using (Player online = Device(server, null))
			{
				online.Settings["GAME_PUSH_TOKEN"] = "token-1";
				online.Play("show");
			}
			JsonNode tokens = JsonNode.Parse(File.ReadAllText(Path.Combine(server.Folder, "device_tokens.json")));
			// With no player id set, the token is stored under the empty key.
			Assert.Equal("token-1", (string)tokens[""]["device_token"]);
		}
	}

	[Fact]
	public void ConnectFailsWithTheErrorDialogWithoutAPlayerAServerOrTheSameAccount()
	{
		using (GameServerProcess server = new GameServerProcess())
		using (Player nobody = Device(null, null), offline = Device(null, "42"))
		{
			// Without a player id, the message names facebook. The device with an id but no hosts
			// gets a different message.
			Assert.Contains("fbError: Unable to connect facebook!", nobody.Play("click eMenuClick", "click eFBConnect"));

			string unreachable = offline.Play("tap -3 -2", "click eMenuClick", "click eFBConnect");
			Assert.Matches("fbError: Unable to connect (?!facebook)", unreachable);
			Assert.DoesNotContain("fbName", unreachable);
			// The failed connect leaves the play in place: one tap took 100 to 99.
			Assert.Contains("coinText: 99", offline.Play("show"));

			server.Start();
			using (Player device = Device(server, "7"))
			{
				device.Play("click eMenuClick", "click eFBConnect");
				// Same device, new account id: the device was first connected as 7.
				device.Settings["GAME_PLAYER_ID"] = "42";
				Assert.Contains("fbError: This game is already registered with another facebook account.", device.Play("click eMenuClick", "click eFBConnect"));
				// The refusal keeps the device bound to its account, so a second try is refused too.
				Assert.Contains("fbError: This game is already registered with another facebook account.", device.Play("click eMenuClick", "click eFBConnect"));
			}
		}
	}

	[Fact]
	public void AnOutdatedServerStateIsRestoredAndUploadedAgain()
	{
		using (GameServerProcess server = new GameServerProcess())
		{
			server.Start();
			using (Player first = Device(server, "42"))
				first.Play("tap -3 -2", "collect smallCoin", "click eMenuClick", "click eFBConnect");
			server.Stop();
			JsonNode states = States(server);
			// Drops MPK_NEXT_PRIZES from the stored user_data while the server is stopped, so the
			// restart serves an outdated state.
			JsonObject state = JsonNode.Parse((string)states["42"]["user_data"]).AsObject();
			state.Remove("MPK_NEXT_PRIZES");
			states["42"]["user_data"] = state.ToJsonString();
			File.WriteAllText(Path.Combine(server.Folder, "states.json"), states.ToJsonString());

			server.Start();
			using (Player second = Device(server, "42"))
				Assert.Contains("score: 1", second.Play("click eMenuClick", "click eFBConnect", "click eHudDialogOk"));
			// After the restore, the device uploaded again, and the key is back on the server.
			Assert.Contains("MPK_NEXT_PRIZES", (string)States(server)["42"]["user_data"]);
		}
	}

	[Fact]
	public void ServedSettingsAndANewerEconomyAreAppliedAtLaunch()
	{
		using (GameServerProcess server = new GameServerProcess())
		{
			string production = Path.Combine(server.Folder, "game_data", "production");
			Directory.CreateDirectory(production);
			Directory.CreateDirectory(Path.Combine(server.Folder, "CP_Egypt"));
			// Files are laid out before Start. The common settings give a fallback URL, the
			// platform settings set is_weekend_sale, the version file says 2, and the bundle is
			// the shipped economy with level 1's coinRegenLimit raised to 150.
			File.WriteAllText(Path.Combine(server.Folder, "settings_common.txt"), "{\"url_fallback\":\"http://game.example/backup/index.php\"}");
			File.WriteAllText(Path.Combine(server.Folder, "CP_Egypt", "settings_Google.txt"), "{\"general_settings\":{\"is_weekend_sale\":1}}");
			File.WriteAllText(Path.Combine(production, BundleFile("GetVersionUrl")), "2");
			JsonNode economy = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "Economy.json")));
			economy["levels"]["1"]["coinRegenLimit"] = 150;
			File.WriteAllText(Path.Combine(production, BundleFile("GetBundleUrl")), economy.ToJsonString());
			server.Start();
			using (Player device = Device(server, "42"))
			{
				Assert.Contains("MenuRefs/maxRegen: 150", device.Play("click eMenuClick", "click eFBConnect"));
				// The saved 1 follows the is_weekend_sale flag in the served settings.
				Assert.Equal("1", device.Saved("ints", "MPK_SALE_SERVER_CHECK"));
				// An error page for the version keeps the economy already downloaded.
				File.WriteAllText(Path.Combine(production, BundleFile("GetVersionUrl")), "<html>Service Unavailable</html>");
				Assert.Contains("MenuRefs/maxRegen: 150", device.Play("click eMenuClick"));
				server.Stop();
				// With the server stopped, the last downloaded economy still holds.
				Assert.Contains("MenuRefs/maxRegen: 150", device.Play("click eMenuClick"));
			}
			// The get_xp request used the path of the fallback URL from settings_common.txt.
			Assert.Contains("POST /backup/index.php/us/get_xp/ fb_id=42", server.Log);
		}
	}
}
