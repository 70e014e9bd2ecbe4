using System;
using System.Collections.Generic;
using UnityEngine;

public class FenceMoveUpDown : MonoBehaviour
{
	public void Reset()
	{
		throw new NotImplementedException();
	}

	public void StartMoveUp()
	{
		throw new NotImplementedException();
	}

}
