using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class XanaSigle : MonoBehaviour
	{
		public void Display(bool _direct)
		{
			throw new NotImplementedException("XanaSigle.Display");
		}

		public void Hide(bool _direct = false)
		{
			throw new NotImplementedException("XanaSigle.Hide");
		}
	}
}
