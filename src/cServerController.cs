using System;
using System.Collections.Generic;
using UnityEngine;

public class cServerController : Singleton<cServerController>
{
	public void GetServerState(string fbId)
	{
		throw new NotImplementedException();
	}

	public static void GetServerStateFailued(gConstants.ErrorCodes code, string message)
	{
		throw new NotImplementedException();
	}

	public void GetServerXp(string fbId)
	{
		throw new NotImplementedException();
	}

	public void SendBadData(gConstants.ErrorCodes code, string data)
	{
		throw new NotImplementedException();
	}

	public void SetCurrentStateOnServer(string fbId, string name, string email, int xp, string state)
	{
		throw new NotImplementedException();
	}

	public void SetDeviceTokenToServer(string token, string version, string fbId, string platform, string oldToken)
	{
		throw new NotImplementedException();
	}

	public void SetIAPData(string productId)
	{
		throw new NotImplementedException();
	}

}
