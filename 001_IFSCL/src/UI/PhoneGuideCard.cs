using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using IFSCL.RealWorld;

namespace IFSCL.UI
{
	/// <summary>
	/// The name card of a phone marker on the global map, coloured as its marker.
	/// </summary>
	public class PhoneGuideCard : MonoBehaviour
	{
		public TextMeshProUGUI nameTXT;
		public Image bg;

		public void SetText(string _text)
		{
			nameTXT.text = _text;
		}

		public void DoUpdate()
		{
			gameObject.SetActive(true);
		}

		public void Hide()
		{
			gameObject.SetActive(false);
		}

		public void SetBlue()
		{
			bg.color = ColorParameterList.instance.portraitPhoneBlue;
		}

		public void SetGreen()
		{
			bg.color = ColorParameterList.instance.portraitPhoneGreen;
		}

		public void SetGrey()
		{
			bg.color = ColorParameterList.instance.portraitPhoneGrey;
		}

		public void SetOrange()
		{
			bg.color = ColorParameterList.instance.portraitPhoneOrange;
		}
	}
}
