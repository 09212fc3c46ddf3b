/*
 * Content prefab for the vehicle conceptor program, exposing the audio source used for its loop.
 */
using IFSCL;
using IFSCL.Programs;
using UnityEngine;

namespace IFSCL.Programs
{
	public class FVehicleConceptorPrefab : FContentPrefab<PrgVehicleConceptor>
	{
		public AudioSource audioSourceLoop;

		private void Update()
		{
			if (!VarG.modePause && !RAZ.isRestarting)
			{
				_ = GameScene.initEnd;
			}
		}
	}
}
