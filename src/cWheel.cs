using System;
using System.Collections.Generic;
using UnityEngine;

public static class cWheel
{
	public static bool spinOn;
	public static void RefreshTokenDisplay()
	{
		throw new NotImplementedException();
	}

	public static void UpdateNewsFeed()
	{
		throw new NotImplementedException();
	}

}
