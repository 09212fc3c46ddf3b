using UnityEngine;

namespace IFSCL.UI
{
	/// <summary>
	/// The buttons at the top left of a window frame.
	/// </summary>
	public class IconesHautGauche : MonoBehaviour
	{
		public GameObject btn01;
		public GameObject btn02;
	}
}
