using UnityEngine;

public static partial class SceneTable
{
	static void BuildScenePlayerEditor()
	{
		Add<pUIPlayerEditorReferences>("UIPlayerEditorReferences");
		Add<eEditorSceneLoaded>("EditorSceneLoaded");
	}

	/// <summary>The debug spawner screen holds only its buttons, which clicks bring.</summary>
	static void BuildSceneSpawner()
	{
	}
}
