using UnityEngine;
using IFSCL;
using IFSCL.Animation;
using IFSCL.Animation.LyokoVortex;
using DG.Tweening;
using static IFSCL.MSGColorExtensions;

namespace IFSCL.Programs {
	/// <summary>
	/// Empty program bound to its prefab; all behaviour comes from ProgramsF.
	/// </summary>
	public class Prg_Template : ProgramsF<F_TemplatePrefab> {

	}
}
