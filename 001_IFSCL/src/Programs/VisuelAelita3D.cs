using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class VisuelAelita3D : MonoBehaviour
	{
		public static VisuelAelita3D Instance;

		public Camera camVisuel;

		private void Awake()
		{
			Instance = this;
		}

		public void Show(bool direct)
		{
			throw new NotImplementedException("VisuelAelita3D.Show");
		}

		public void Hide(bool direct)
		{
			throw new NotImplementedException("VisuelAelita3D.Hide");
		}
	}
}
