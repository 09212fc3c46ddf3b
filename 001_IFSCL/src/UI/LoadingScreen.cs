using System;
using UnityEngine;

namespace IFSCL.UI
{
	/// <summary>
	/// The loading screen shown while the game scene builds.
	/// </summary>
	public class LoadingScreen : MonoBehaviour
	{
		public static void SetTextFromGameScene(string _text)
		{
			throw new NotImplementedException("LoadingScreen.SetTextFromGameScene");
		}

		public static void SetTextFromGameSceneOk(string _text, TimeSpan _duration = default)
		{
			throw new NotImplementedException("LoadingScreen.SetTextFromGameSceneOk");
		}

		public void EndXana(TransitionType _type)
		{
			throw new NotImplementedException("LoadingScreen.EndXana");
		}
	}
}
