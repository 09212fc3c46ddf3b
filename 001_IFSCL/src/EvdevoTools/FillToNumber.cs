using UnityEngine;
using UnityEngine.UI;

namespace EvdevoTools
{
	/// <summary>
	/// Shows the fill amount of an image as a number.
	/// </summary>
	public class FillToNumber : MonoBehaviour
	{
		public Image fill;

		public void SetFillValue(float _value)
		{
			fill.fillAmount = _value;
		}
	}
}
