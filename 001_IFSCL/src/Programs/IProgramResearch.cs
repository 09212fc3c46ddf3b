using UnityEngine.SceneManagement;
using UnityEngine;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using IFSCL.Lyoko;
using IFSCL.Lyoko.ActiveTechno.Transport;
using DG.Tweening;
using IFSCL.Utility;
using IFSCL.Manager;
using Beebyte.Obfuscator;
using IFSCL.SaveLoadSystem;
using IFSCL.Core.Programs;


namespace IFSCL.Programs
{
	/// <summary>
	/// Contract for programs that start research and expose its progress as a ProgramActivity.
	/// </summary>
	public interface IProgramResearch
	{
		void LaunchResearch();
		/// <summary>
		/// Activity that tracks the research begun by LaunchResearch.
		/// </summary>
		ProgramActivity research {get;}
	}
}
