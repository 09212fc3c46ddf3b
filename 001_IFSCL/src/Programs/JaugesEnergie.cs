using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	/// <summary>
	/// The bars of an energy gauge block: they fill with the energy above the block's start, up to
	/// its capacity.
	/// </summary>
	public class JaugesEnergie : MonoBehaviour
	{
		public Image fill;
		public int capacity = 100;
		public int value;

		public void Raz()
		{
			value = 0;
			fill.fillAmount = 0;
		}

		public void UpdateJaugesValue(int value)
		{
			this.value = Mathf.Clamp(value, 0, capacity);
			fill.fillAmount = (float) this.value / capacity;
		}
	}
}
