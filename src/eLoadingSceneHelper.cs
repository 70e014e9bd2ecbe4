using UnityEngine;

/// <summary>
/// Helper class for Loading scene and initializing all sub systems/components in this scene.
/// This class loads default economy from Resources
/// </summary>
public class eLoadingSceneHelper : MonoBehaviour
{
    void Start()
    {
        SetGameOrientation();

        LoadOfflineEconomy();
    }

    /// <summary>
    /// Intentionally does nothing; orientation is not set here.
    /// </summary>
    private void SetGameOrientation()
    {
    }

    /// <summary>
    /// Always launches with the bundled economy; an online copy may replace it later.
    /// </summary>
    private void LoadOfflineEconomy()
    {
        TextAsset economy = Resources.Load("Economy") as TextAsset;
        cAppManager.GameLaunched(economy);
    }
}
