using System;
using System.Collections.Generic;
using UnityEngine;

public class AnimateFOV : MonoBehaviour
{
	public void Reset()
	{
		throw new NotImplementedException();
	}

	public void ZoomIn()
	{
		throw new NotImplementedException();
	}

	public void ZoomOut()
	{
		throw new NotImplementedException();
	}

}
