using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class SidePortraitsTLS : MonoBehaviour
	{
		public LyokoGuerrier linkedLW;

		public void Setup(LyokoGuerrier lw, Sprite portrait)
		{
			throw new NotImplementedException("SidePortraitsTLS.Setup");
		}
	}
}
