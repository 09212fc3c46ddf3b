using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// A data sphere bound to a data interface.
	/// </summary>
	public class DataSphere : MonoBehaviour
	{
		public int interfaceID;

		public void RetrieveData(bool a)
		{
			DataSphereManager.instance.liste.Remove(this);
			Destroy(gameObject);
		}
	}
}
