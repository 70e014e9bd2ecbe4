using System;
using System.Collections.Generic;
using UnityEngine;

public static class PigmeUmbrella
{
	public static bool isActivated;
	public static int umbrellaRemaining;
	public static void ActivatePigmeUmbrella()
	{
		throw new NotImplementedException();
	}

	public static void DeActivatePigme()
	{
		throw new NotImplementedException();
	}

	public static void launchPigmeUmbrella()
	{
		throw new NotImplementedException();
	}

}
