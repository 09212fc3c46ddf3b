/*
 * Contract for a program that can launch a research, and that exposes that research as a read-only
 * ProgramActivity.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using DG.Tweening;
using Beebyte.Obfuscator;


namespace IFSCL.Programs
{
	public interface IProgramResearch
	{
		void LaunchResearch();
		ProgramActivity research {get;}
	}
}
