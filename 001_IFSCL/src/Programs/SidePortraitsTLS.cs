/*
 * A side portrait tied to a Lyoko warrior, shown only when Setup receives one.
 */
using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class SidePortraitsTLS : MonoBehaviour
	{
		public LyokoGuerrier linkedLW;
		internal Sprite portrait;


		public void Setup(LyokoGuerrier lw, Sprite portrait)
		{
			linkedLW = lw;
			this.portrait = portrait;
			gameObject.SetActive(lw != null);
		}
	}
}
