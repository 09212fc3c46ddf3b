using System;
using UnityEngine;

namespace IFSCL.RealWorld
{
	/// <summary>
	/// The notice shown in the real world when an attack alert starts.
	/// </summary>
	public class AttackAlertNotifier : MonoBehaviour
	{
		public bool IsDisplayed()
		{
			return gameObject.activeInHierarchy;
		}
	}
}
