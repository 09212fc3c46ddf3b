using IFSCL.Core;
using IFSCL.SaveLoadSystem;
using UnityEngine;
using Sirenix.OdinInspector;
using TMPro;
using Sirenix.Serialization;
using IFSCL.Core.Programs;
using IFSCL.Language;


namespace IFSCL.Programs
{
	/// <summary>
	/// Where keyboard focus came from, either the basic path or leaving screen mode.
	/// </summary>
	public enum KillKeyboardFocusOrigin
	{
		basic,
		exitScreenMode
	}
}
