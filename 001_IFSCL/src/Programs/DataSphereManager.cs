using System.Collections.Generic;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// Holds the data spheres of the scene.
	/// </summary>
	public class DataSphereManager : MonoBehaviour
	{
		public static DataSphereManager instance;
		public List<DataSphere> liste = new List<DataSphere>();

		void Awake()
		{
			instance = this;
		}
	}
}
