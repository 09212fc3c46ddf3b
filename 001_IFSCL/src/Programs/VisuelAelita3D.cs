/*
 * Static Instance is set in Awake, so it is null until the object first wakes. Show and Hide
 * ignore direct and only activate or deactivate the object.
 */
using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class VisuelAelita3D : MonoBehaviour
	{
		public static VisuelAelita3D Instance;

		public Camera camVisuel;

		private void Awake()
		{
			Instance = this;
		}

		public void Show(bool direct)
		{
			gameObject.SetActive(true);
		}

		public void Hide(bool direct)
		{
			gameObject.SetActive(false);
		}
	}
}
