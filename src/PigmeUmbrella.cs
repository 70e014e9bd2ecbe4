using UnityEngine;

/// <summary>
/// The Pigmy Ambush power of the jungle table. While the karma bar holds it the pigmies wait beside
/// the table spinning their umbrellas; launched, they throw umbrellaRemaining umbrellas onto the
/// table, from both sides in turn, as the cannon fires its balls, and leave.
/// </summary>
public static class PigmeUmbrella
{
	public static bool isActivated;
	public static int umbrellaRemaining;

	/// <summary>
	/// Shows the pigmies with their spinning sound, and throws the umbrellas a launch gave them.
	/// </summary>
	public static void ActivatePigmeUmbrella()
	{
		pInactiveReferences refs = cTable.refs;
		isActivated = true;
		NGUITools.SetActive(refs.pigmyMeshLeft, true);
		NGUITools.SetActive(refs.pigmyMeshRight, true);
		NGUITools.SetActive(cAudio.references.PigmySpinningSound.gameObject, cMasterPrefs.Instance.AfxSoundOn);
		if (umbrellaRemaining == 0)
			return;

		for (bool left = true; umbrellaRemaining > 0; left = !left, umbrellaRemaining--)
		{
			Vector3 source = (left ? refs.umbrellaLeftSource : refs.umbrellaRightSource).transform.position;
			Vector3 target = (left ? refs.umbrellaLeftMax : refs.umbrellaRightMax).transform.position;
			target.x = Random.Range(refs.umbrellaMid.transform.position.x, target.x);
			GameObject umbrella = GameObject.Instantiate(refs.umbrella, source, Quaternion.identity);
			umbrella.GetComponent<Rigidbody>().velocity = (target - source).normalized * 25f;
			cAudio.PlaySound(cAudio.Sound.pigmyShot);
		}
		DeActivatePigme();
		cTable.OpenQuedDlgs();
	}

	public static void DeActivatePigme()
	{
		isActivated = false;
		cTable.pigmyAmbush = false;
		NGUITools.SetActive(cTable.refs.pigmyMeshLeft, false);
		NGUITools.SetActive(cTable.refs.pigmyMeshRight, false);
		NGUITools.SetActive(cAudio.references.PigmySpinningSound.gameObject, false);
	}

	/// <summary>
	/// Gives the pigmies their umbrellas for the power's level and karma tier.
	/// </summary>
	public static void launchPigmeUmbrella()
	{
		umbrellaRemaining = cData.GetUmbrellasForPigmyAmbush();
	}
}
