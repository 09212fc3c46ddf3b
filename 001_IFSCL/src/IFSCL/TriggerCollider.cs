using IFSCL.Programs;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// The trigger collider of an object of the global map.
	/// </summary>
	public class TriggerCollider : MonoBehaviour
	{
		public GmapObject linkedGmapObject;
	}
}
