using System;
using UnityEngine;

namespace IFSCL.UI
{
	public class RadialMenu : MonoBehaviour
	{
		public static RadialMenu instanceInGame;

		private void Awake()
		{
			instanceInGame = this;
		}

		public static void OnFenlerenWhiteScreenStarts()
		{
			throw new NotImplementedException("RadialMenu.OnFenlerenWhiteScreenStarts");
		}

		public static void Check()
		{
			throw new NotImplementedException("RadialMenu.Check");
		}

		public static bool IsDisplayed()
		{
			return instanceInGame != null && instanceInGame.gameObject.activeInHierarchy;
		}

		public void DisableButton(RadialButton button)
		{
			throw new NotImplementedException("RadialMenu.DisableButton");
		}
	}
}
