using UnityEngine;

namespace IFSCL.SpriteColorFX
{
	/// <summary>
	/// The radial colour-shift effect of the Fenleren screen.
	/// </summary>
	public class SpriteColorShiftRadial_fenleren : MonoBehaviour
	{
		public float strength;
		public float noiseAmount;
		public float noiseSpeed;
	}
}
