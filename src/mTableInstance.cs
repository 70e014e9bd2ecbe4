/*
 * Groups a prefab name, a GameObject instance and a tag.
 */
using UnityEngine;

public class mTableInstance {
    public string prefabName;
    public GameObject instance;
    public string tag;
}
