using System;
using UnityEngine;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// The line drawn on the virtual map from a com card to its being.
	/// </summary>
	public class ComCardLine : MonoBehaviour
	{
		internal LyokoGuide from;

		public bool IsFrom(LyokoGuide _guide)
		{
			return from != null && from == _guide;
		}
	}
}
