using System.Collections;
using UnityEngine;

/// <summary>
/// The tornado on the table, also the spirit call's sandstorm: its sphere and push wall take the
/// power's size, it sweeps from side to side over xRange while it lasts, then the power ends; the
/// whole tornado object goes at destroytime.
/// </summary>
public class eTornado : MonoBehaviour
{
	public GameObject sphere;
	public GameObject pushCollider;

	public void initializeTornado(mTornado info)
	{
		cTable.tornadoOn = true;
		sphere.transform.localScale = info.sphereScale;
		sphere.transform.localPosition = new Vector3(0f, info.shereHeight, 0f);
		pushCollider.transform.position = info.pushColliderPosition;
		pushCollider.transform.localScale = info.pushColliderScale;
		// The spirit call raises one to three spirits with the sandstorm.
		SetSpirits(cTable.spiritCall ? info.spirtCount : 0);
		cAudio.PlaySound(cAudio.Sound.tornado);
		Destroy(transform.parent.gameObject, info.destroytime);
		StartCoroutine(Sweep(info));
	}

	private IEnumerator Sweep(mTornado info)
	{
		Vector3 start = transform.localPosition;
		for (float t = 0f; t < info.duration; t += Time.deltaTime)
		{
			// A sine sweep, one side and back each two seconds.
			transform.localPosition = start + new Vector3(info.xRange * Mathf.Cos(t * Mathf.PI - Mathf.PI / 2f), 0f, 0f);
			yield return null;
		}
		pushCollider.SetActive(false);
		SetSpirits(0);
		cTable.tornadoOn = false;
		cTable.spiritCall = false;
		cTable.OpenQuedDlgs();
	}

	private static void SetSpirits(int count)
	{
		NGUITools.SetActive(cTable.refs.spirtLevel1, count >= 1);
		NGUITools.SetActive(cTable.refs.spirtLevel2, count >= 2);
		NGUITools.SetActive(cTable.refs.spirtLevel3, count >= 3);
	}
}
