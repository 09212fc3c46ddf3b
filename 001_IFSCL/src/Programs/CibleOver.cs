using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// Target marker over the element hovered on the virtual map.
	/// </summary>
	public class CibleOver : MonoBehaviour
	{
		LyokoElement target;

		public void SetPoint(LyokoElement le)
		{
			target = le;
			transform.position = le.transform.position;
			gameObject.SetActive(true);
		}

		/// <summary>
		/// Hides the marker if it points at le; null hides it whatever it points at.
		/// </summary>
		public void Hide(LyokoElement le)
		{
			if (le != null && le != target) return;
			target = null;
			gameObject.SetActive(false);
		}
	}
}
