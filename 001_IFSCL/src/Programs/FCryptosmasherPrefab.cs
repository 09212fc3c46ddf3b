/*
 * Colours the cryptosmasher's digits by boost state. OnBoost and OnUnboost set boosted and call
 * UpdateColor, which repaints every image in listeChiffres. txtPlaying only records whether the
 * text is playing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	/// <summary>
	/// View of the cryptosmasher window: the scrolling digits and their boost colours.
	/// </summary>
	public class FCryptosmasherPrefab : FContentPrefab<PrgCryptosmasher>
	{
		public List<Image> listeChiffres = new List<Image>();
		public GameObject errorAnim;
		public Color boostNumberColor;
		public Color unboostNumberColor;
		public bool boosted;
		public bool txtPlaying;

		public void OnBoost()
		{
			boosted = true;
			UpdateColor();
		}

		public void OnUnboost()
		{
			boosted = false;
			UpdateColor();
		}

		public void PlayTxt()
		{
			txtPlaying = true;
		}

		public void StopTxt()
		{
			txtPlaying = false;
		}

		public void UpdateColor()
		{
			// An empty list leaves nothing to repaint.
			foreach (Image img in listeChiffres)
			{
				img.color = boosted ? boostNumberColor : unboostNumberColor;
			}
		}
	}
}
