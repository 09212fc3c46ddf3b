using UnityEngine;

namespace EvdevoTools
{
	/// <summary>
	/// Keeps an object facing a camera.
	/// </summary>
	public class FaceCam : MonoBehaviour
	{
		public Camera camLink;
	}
}
