using System.Collections.Generic;
using IFSCL.Programs;
using UnityEngine;

namespace IFSCL.UI
{
	/// <summary>
	/// The in-game radial menu of the real world (talk, ...): shown while its object is active.
	/// A button disabled by the story stays disabled.
	/// </summary>
	public class RadialMenu : MonoBehaviour
	{
		public static RadialMenu instanceInGame;

		/// <summary>The buttons the story has disabled.</summary>
		public readonly HashSet<RadialButton> disabledButtons = new HashSet<RadialButton>();

		private void Awake()
		{
			instanceInGame = this;
		}

		/// <summary>The white screen of a return to the past closes the menu.</summary>
		public static void OnFenlerenWhiteScreenStarts()
		{
			if (IsDisplayed())
			{
				instanceInGame.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// The menu cannot stay shown while the screens are white or the game is paused; it is
		/// closed then (it opens again on the player's demand).
		/// </summary>
		public static void Check()
		{
			if (IsDisplayed() && (FenlerenCore.IsWhiteOn() || VarG.modePause))
			{
				instanceInGame.gameObject.SetActive(false);
			}
		}

		public static bool IsDisplayed()
		{
			return instanceInGame != null && instanceInGame.gameObject.activeInHierarchy;
		}

		public void DisableButton(RadialButton button)
		{
			disabledButtons.Add(button);
		}

		public bool IsButtonEnabled(RadialButton button)
		{
			return !disabledButtons.Contains(button);
		}
	}
}
