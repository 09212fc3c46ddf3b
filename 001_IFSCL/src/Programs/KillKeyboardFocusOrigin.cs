/*
 * Tells where a keyboard focus kill came from: basic or exitScreenMode.
 */
using UnityEngine;
using Sirenix.OdinInspector;
using TMPro;
using Sirenix.Serialization;


namespace IFSCL.Programs
{
	public enum KillKeyboardFocusOrigin
	{
		basic,
		exitScreenMode
	}
}
