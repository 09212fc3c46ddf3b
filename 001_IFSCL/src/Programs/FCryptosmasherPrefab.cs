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

		public void OnBoost()
		{
			throw new NotImplementedException("FCryptosmasherPrefab.OnBoost");
		}

		public void OnUnboost()
		{
			throw new NotImplementedException("FCryptosmasherPrefab.OnUnboost");
		}

		public void PlayTxt()
		{
			throw new NotImplementedException("FCryptosmasherPrefab.PlayTxt");
		}

		public void StopTxt()
		{
			throw new NotImplementedException("FCryptosmasherPrefab.StopTxt");
		}

		public void UpdateColor()
		{
			throw new NotImplementedException("FCryptosmasherPrefab.UpdateColor");
		}
	}
}
