using UnityEngine;

/// <summary>
/// The saved form of one table item: its prefab name, position and rotation as plain floats.
/// </summary>
public class mTableItemState
{
	public string prefabName;
	public float px, py, pz;
	public float rx, ry, rz, rw;

	public void Populate(mTableInstance item)
	{
		Set(item.prefabName, item.instance.transform.position, item.instance.transform.rotation);
	}

	public void Populate(mTableItem item)
	{
		Set(item.prefabName, item.position, item.rotation);
	}

	private void Set(string name, Vector3 position, Quaternion rotation)
	{
		prefabName = name;
		px = position.x; py = position.y; pz = position.z;
		rx = rotation.x; ry = rotation.y; rz = rotation.z; rw = rotation.w;
	}

	public Vector3 GetPosition()
	{
		return new Vector3(px, py, pz);
	}

	public Quaternion GetRotation()
	{
		return new Quaternion(rx, ry, rz, rw);
	}
}
