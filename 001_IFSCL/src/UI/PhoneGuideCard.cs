using System;
using UnityEngine;

namespace IFSCL.UI
{
	public class PhoneGuideCard : MonoBehaviour
	{
		public void SetText(string _text)
		{
			throw new NotImplementedException("PhoneGuideCard.SetText");
		}

		public void DoUpdate()
		{
			throw new NotImplementedException("PhoneGuideCard.DoUpdate");
		}

		public void Hide()
		{
			throw new NotImplementedException("PhoneGuideCard.Hide");
		}

		public void SetBlue()
		{
			throw new NotImplementedException("PhoneGuideCard.SetBlue");
		}

		public void SetGreen()
		{
			throw new NotImplementedException("PhoneGuideCard.SetGreen");
		}

		public void SetGrey()
		{
			throw new NotImplementedException("PhoneGuideCard.SetGrey");
		}

		public void SetOrange()
		{
			throw new NotImplementedException("PhoneGuideCard.SetOrange");
		}
	}
}
