// Stand-in for the Unity engine (UnityEngine): PlayerPrefs kept in a file in the player's data folder
// (saved by Save() and at quit), Resources read from the Resources folder beside the build (text files
// are TextAssets; a prefab, which is art, is a blank placeholder), and WWW doing real HTTP (GET, or POST
// of a WWWForm). Each outside host is reached only when the GAME_HOSTS setting ("name=127.0.0.1:port,...")
// maps it to this machine, where the servers' stand-in speaks plain HTTP; an unmapped host, or any host
// when the device is offline (Engine.Offline), fails as it would with no network. A bundle downloaded by
// LoadFromCacheOrDownload is kept by URL and version in the data folder's Cache folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static string FilePath { get { return Path.Combine(Engine.DataFolder, "PlayerPrefs.json"); } }

		/// <summary>The file keeps each kind apart: {"ints": {...}, "floats": {...}, "strings": {...}}.</summary>
		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (File.Exists(FilePath))
					foreach (JsonProperty kind in JsonDocument.Parse(File.ReadAllText(FilePath)).RootElement.EnumerateObject())
						foreach (JsonProperty p in kind.Value.EnumerateObject())
							values[p.Name] = kind.Name == "ints" ? p.Value.GetInt32() : kind.Name == "floats" ? (object)p.Value.GetSingle() : p.Value.GetString();
				return values;
			}
		}

		public static int GetInt(string key, int defaultValue) { return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key, float defaultValue) { return Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static string GetString(string key, string defaultValue) { return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetFloat(string key, float value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value ?? ""; }
		public static void DeleteKey(string key) { Values.Remove(key); }

		public static void Save()
		{
			Directory.CreateDirectory(Engine.DataFolder);
			var written = new Dictionary<string, Dictionary<string, object>>
			{
				["ints"] = Values.Where(p => p.Value is int).ToDictionary(p => p.Key, p => p.Value),
				["floats"] = Values.Where(p => p.Value is float).ToDictionary(p => p.Key, p => p.Value),
				["strings"] = Values.Where(p => p.Value is string).ToDictionary(p => p.Key, p => p.Value),
			};
			File.WriteAllText(FilePath, JsonSerializer.Serialize(written, new JsonSerializerOptions { WriteIndented = true }));
		}
	}

	public class TextAsset : Object
	{
		public TextAsset(string text) { this.text = text; }

		public string text { get; }

		public override string ToString() { return text; }
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			if (loaded.TryGetValue(path, out Object found)) return found;
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
			string file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			Object asset;
			if (file != null) asset = new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
			else
			{
				GameObject prefab = Engine.Placeholder(Path.GetFileName(path));
				prefab.asset = true;
				asset = prefab;
			}
			return loaded[path] = asset;
		}

		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}

	public sealed class AssetBundle : Object
	{
		public Object mainAsset { get; internal set; }

		public void Unload(bool unloadAllLoadedObjects) { }
	}

	public sealed class Caching
	{
		public static bool ready { get { return true; } }
	}

	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		Task<string> request;
		string failure;

		public WWW(string url) : this(url, null) { }

		WWW(Task<string> kept) { request = kept; }

		public WWW(string url, WWWForm form)
		{
			string target = Engine.Offline ? null : Route(url);
			if (target == null) failure = "Could not resolve host: " + new Uri(url).Host;
			else if (form == null) request = client.GetStringAsync(target);
			else request = client.PostAsync(target, new FormUrlEncodedContent(form.fields)).ContinueWith(r => r.Result.EnsureSuccessStatusCode().Content.ReadAsStringAsync()).Unwrap();
		}

		/// <summary>Maps an outside host to this machine by the GAME_HOSTS setting; null when it is not mapped.</summary>
		static string Route(string url)
		{
			Uri uri = new Uri(url);
			foreach (string pair in (Environment.GetEnvironmentVariable("GAME_HOSTS") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries))
			{
				string[] parts = pair.Split('=');
				if (parts.Length == 2 && parts[0].Trim() == uri.Host)
					return "http://" + parts[1].Trim() + uri.PathAndQuery;
			}
			return uri.IsLoopback ? url : null;
		}

		/// <summary>The kept bundle of that URL and version, without the network; else a download, kept on arrival.</summary>
		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			string file = Path.Combine(Engine.DataFolder, "Cache", Uri.EscapeDataString(url) + "." + version);
			if (File.Exists(file)) return new WWW(Task.FromResult(File.ReadAllText(file)));
			WWW download = new WWW(url);
			download.request = download.request?.ContinueWith(r =>
			{
				Directory.CreateDirectory(Path.GetDirectoryName(file));
				File.WriteAllText(file, r.Result);
				return r.Result;
			});
			return download;
		}

		/// <summary>The reply is waited for when the game first asks, so a run goes the same at any frame rate.</summary>
		public bool isDone { get { if (request != null) Task.WaitAny(request); return true; } }

		public string error
		{
			get
			{
				if (failure != null || request == null) return failure;
				return request.IsFaulted ? request.Exception.GetBaseException().Message : null;
			}
		}

		public string text { get { return isDone && error == null ? request.Result : ""; } }

		public AssetBundle assetBundle
		{
			get { return error == null && isDone ? new AssetBundle { mainAsset = new TextAsset(text) } : null; }
		}

		public void Dispose() { }
	}

	/// <summary>The fields of a form that a WWW posts.</summary>
	public class WWWForm
	{
		internal readonly Dictionary<string, string> fields = new Dictionary<string, string>();

		public void AddField(string fieldName, string value) { fields[fieldName] = value ?? ""; }

		public void AddField(string fieldName, int i) { fields[fieldName] = i.ToString(); }
	}
}
