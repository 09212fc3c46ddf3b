using System;
using UnityEngine;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	public class FxTarget : MonoBehaviour
	{
		public void FX_at(LyokoElement _element)
		{
			throw new NotImplementedException("FxTarget.FX_at");
		}
	}
}
