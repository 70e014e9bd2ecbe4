/*
 * Builds the player editor scene, a flat row of debug buttons with one behaviour each, and the
 * spawner scene, which is the table plus one prize button.
 */
using UnityEngine;

public static partial class SceneTable
{
	static void BuildScenePlayerEditor()
	{
		pUIPlayerEditorReferences editor = Add<pUIPlayerEditorReferences>("UIPlayerEditorReferences");
		// Each behaviour type gets its own child, named after the type.
		foreach (System.Type button in new[] { typeof(ePlusCoins1), typeof(ePlusCoins10), typeof(ePlusCoin100), typeof(ePlusDollars1), typeof(ePlusDollars10),
			typeof(ePlusDollars100), typeof(ePlusDiamonds), typeof(ePlusBonus), typeof(ePlusKarma1), typeof(ePlusKarma10), typeof(ePlusLevel1), typeof(eOtherMaxKarma),
			typeof(eOtherReset), typeof(eResetCoins), typeof(eCloseClicked) })
			Engine.Placeholder(button.Name, editor.transform).AddComponent(button);
		// GetComponentInChildren finds the single ePlusBonus just added.
		editor.gameObject.GetComponentInChildren<ePlusBonus>().count = 5;
		editor.gameObject.GetComponentInChildren<ePlusDiamonds>().count = 3;
		Add<eEditorSceneLoaded>("EditorSceneLoaded");
	}

	/// <summary>The debug spawner: the table with a button that drops the next prize.</summary>
	static void BuildSceneSpawner()
	{
		// Runs first because the next line finds UIMainHudReferences by name.
		BuildSceneJungle();
		Button<eTempPrizeSpawn>(GameObject.Find("UIMainHudReferences").transform, "btnSpawnPrize");
	}
}
