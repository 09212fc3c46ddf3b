/*
 * A superscan box; GetFreeBox returns the first inactive box, or null when every box is active.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	public class SuperscanBox : MonoBehaviour
	{
		public Animator animator;
		public Image lgBody;
		public Image portrait;

		public static SuperscanBox GetFreeBox(SuperscanBox[] _boxes)
		{
			return _boxes.FirstOrDefault(_b => !_b.gameObject.activeSelf);
		}
	}
}
