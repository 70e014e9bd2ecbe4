using UnityEngine;

/// <summary>
/// For the sake of saving the instance since it cannot be done through unity prefab
/// </summary>
public class mLabSlot
{
}
