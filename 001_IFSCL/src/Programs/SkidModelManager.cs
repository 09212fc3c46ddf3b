using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// A 3D model of the Skidbladnir, shown with the modules it has.
	/// </summary>
	public class SkidModelManager : MonoBehaviour
	{
		public bool hasAxisAnimation;

		internal int modulesShown;

		public static void UpdateAllModels()
		{
			int _built = VarG.skidbladnir != null && VarG.skidbladnir.IsMater() ? VarG.skidbladnir.moduleManager.list.Length : VarG.skidbladnir != null ? VarG.skidbladnir.GetTotalCommandsOrdered() : 0;
			foreach (SkidModelManager _m in FindObjectsOfType<SkidModelManager>(true))
				_m.modulesShown = _built;
		}
	}
}
