using System;
using UnityEngine;

namespace IFSCL.VirtualWorld
{
	public class ComCardLine : MonoBehaviour
	{
		public bool IsFrom(LyokoGuide _guide)
		{
			throw new NotImplementedException("ComCardLine.IsFrom");
		}
	}
}
