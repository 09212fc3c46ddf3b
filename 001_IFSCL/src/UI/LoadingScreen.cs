using System;
using TMPro;
using UnityEngine;

namespace IFSCL.UI
{
	/// <summary>
	/// The loading screen shown while the game scene builds.
	/// </summary>
	public class LoadingScreen : MonoBehaviour
	{
		public TextMeshProUGUI loadingTXT;
		public Animator animator;

		static LoadingScreen Current => SystemWorldCanvas.instance != null ? SystemWorldCanvas.instance._loadingScreen : null;

		public static void SetTextFromGameScene(string _text)
		{
			LoadingScreen screen = Current;
			if (screen != null)
			{
				screen.loadingTXT.text = _text;
			}
		}

		public static void SetTextFromGameSceneOk(string _text, TimeSpan _duration = default)
		{
			SetTextFromGameScene(_text + " OK " + (int) _duration.TotalMilliseconds + " ms");
		}

		/// <summary>
		/// The end of the game hands over to the loading screen, which plays the XANA transition.
		/// </summary>
		public void EndXana(TransitionType _type)
		{
			gameObject.SetActive(true);
			animator.Play(_type.ToString());
		}
	}
}
