using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;
using UnityEngine;

public static class cUtils
{
	private static readonly DateTime unixEpoch = new DateTime(1970, 1, 1);

	/// <summary>
	/// Seconds since 1970 for the given clock time; only compared with other stamps made the same way.
	/// </summary>
	public static int ConvertFromTimeToUnix(DateTime time)
	{
		return (int)(time - unixEpoch).TotalSeconds;
	}

	public static DateTime ConvertFromUnixToTime(int seconds)
	{
		return unixEpoch.AddSeconds(seconds);
	}

	/// <summary>
	/// A settings reply as nested dictionaries: objects are Dictionary&lt;string, object&gt;, arrays
	/// List&lt;object&gt;; null when the text is not a JSON object.
	/// </summary>
	public static Dictionary<string, object> GetResponseDict(string json)
	{
		try
		{
			using (JsonDocument doc = JsonDocument.Parse(json))
				return ToObject(doc.RootElement) as Dictionary<string, object>;
		}
		catch (JsonException)
		{
			return null;
		}
	}

	private static object ToObject(JsonElement e)
	{
		switch (e.ValueKind)
		{
			case JsonValueKind.Object: return e.EnumerateObject().ToDictionary(p => p.Name, p => ToObject(p.Value));
			case JsonValueKind.Array: return e.EnumerateArray().Select(ToObject).ToList();
			case JsonValueKind.String: return e.GetString();
			case JsonValueKind.Number: return e.TryGetInt64(out long l) ? (object)l : e.GetDouble();
			case JsonValueKind.True: return true;
			case JsonValueKind.False: return false;
			default: return null;
		}
	}

	/// <summary>
	/// A bool the old save kept as the string "true".
	/// </summary>
	public static bool LoadBool(string key)
	{
		return PlayerPrefs.GetString(key, string.Empty) == "true";
	}

	/// <summary>
	/// Reads the numbers of the text in order into rows of cols; missing numbers stay 0.
	/// </summary>
	public static int[,] StringTo2DIntArray(string text, int rows, int cols)
	{
		int[,] result = new int[rows, cols];
		MatchCollection numbers = Regex.Matches(text ?? "", @"-?\d+");
		for (int i = 0; i < numbers.Count && i < rows * cols; i++)
			result[i / cols, i % cols] = int.Parse(numbers[i].Value);
		return result;
	}
}
