using System;
using UnityEngine;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	public class LyokoElement : MonoBehaviour
	{
		public string nom;
		public string nomTraduit;
		public ElementTypes elementType;
		public Territoire territoire;

		public static void DeselectAll(Territoire _territoire)
		{
			throw new NotImplementedException("LyokoElement.DeselectAll");
		}

		public Territoire GetTerritoire()
		{
			return territoire;
		}

		public void SetTerritoire(Territoire _territoire)
		{
			territoire = _territoire;
		}

		public void OnFollowStart()
		{
			throw new NotImplementedException("LyokoElement.OnFollowStart");
		}

		public void OnFollowContinue()
		{
			throw new NotImplementedException("LyokoElement.OnFollowContinue");
		}
	}
}
