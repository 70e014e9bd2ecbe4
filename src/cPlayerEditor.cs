using System;
using System.Collections.Generic;
using UnityEngine;

public static class cPlayerEditor
{
	public static void IncPlayerLevel(int levels)
	{
		throw new NotImplementedException();
	}

	public static void OnOpen()
	{
		throw new NotImplementedException();
	}

	public static void Refresh()
	{
		throw new NotImplementedException();
	}

}
