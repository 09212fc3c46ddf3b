using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// XANA's sign shown over a tower it holds.
	/// </summary>
	public class XanaSigle : MonoBehaviour
	{
		public void Display(bool _direct)
		{
			gameObject.SetActive(true);
		}

		public void Hide(bool _direct = false)
		{
			gameObject.SetActive(false);
		}
	}
}
