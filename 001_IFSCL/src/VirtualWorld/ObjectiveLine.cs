using System;
using UnityEngine;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// The line drawn on the virtual map from the followed being to its objective.
	/// </summary>
	public class ObjectiveLine : MonoBehaviour
	{
		internal Transform from;
		internal Transform to;

		public void SetNull()
		{
			from = null;
			to = null;
			gameObject.SetActive(false);
		}
	}
}
