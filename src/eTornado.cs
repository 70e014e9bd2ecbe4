using System;
using System.Collections.Generic;
using UnityEngine;

public class eTornado : MonoBehaviour
{
	public void initializeTornado(mTornado info)
	{
		throw new NotImplementedException();
	}

}
