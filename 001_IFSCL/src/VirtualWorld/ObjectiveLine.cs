using System;
using UnityEngine;

namespace IFSCL.VirtualWorld
{
	public class ObjectiveLine : MonoBehaviour
	{
		public void SetNull()
		{
			throw new NotImplementedException("ObjectiveLine.SetNull");
		}
	}
}
