using System;
using UnityEngine;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// The effect shown on the virtual map over an element.
	/// </summary>
	public class FxTarget : MonoBehaviour
	{
		public void FX_at(LyokoElement _element)
		{
			if (_element == null) return;
			transform.position = _element.transform.position;
			gameObject.SetActive(true);
		}
	}
}
