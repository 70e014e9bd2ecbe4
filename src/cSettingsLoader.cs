using System.Reflection;
using Newtonsoft.Json.Linq;
using UnityEngine;

/// <summary>
/// Loads the economy file into gEconomy. Each table the file holds replaces the one loaded before.
/// </summary>
public static class cSettingsLoader
{
	public static void LoadEconomy(TextAsset economyData)
	{
		JObject root = JObject.Parse(economyData.text);
		foreach (FieldInfo field in typeof(gEconomy).GetFields(BindingFlags.Public | BindingFlags.Static))
		{
			JToken table = root[field.Name];
			if (table != null)
				field.SetValue(null, table.ToObject(field.FieldType));
		}
	}
}
