/*
 * Holds the brain analyzer window's UI references. While the window is open it closes it each
 * frame unless a selectedLW that IsVirt is present, and EnableBrainAnimators switches all five
 * brain animators together.
 */
using IFSCL;
using IFSCL.Programs;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	public class FVBrainAnalyzerPrefab : FContentPrefab<PrgVBrainAnalyzer>
	{
		public GameObject xanaLogo;

		public Text memoryTextField;

		public Text blueTextField;

		public Animator timerAnimator;

		public AudioSource loopAudioSource;

		public Animator animator;

		public Animator brainAnimator;

		public Animator brainGaugeAnimator;

		public Animator miniBrainAnimator;

		public Animator miniBrainAnimator1;

		public Animator miniBrainAnimator2;

		public Animator miniBrainAnimator3;

		public void Update()
		{
			// Nothing is checked while the application is quitting or restarting.
			if (VarG.isQuittingApplication || RAZ.isRestarting)
			{
				return;
			}
			if (logicAction.IsOpen())
			{
				// A null selection, or one that is not IsVirt, closes the window at once.
				if (logicAction.selectedLW == null || !logicAction.selectedLW.IsVirt())
				{
					logicAction.CloseWin();
				}
			}
		}

		public void EnableBrainAnimators(bool onOff)
		{
			brainAnimator.enabled = onOff;
			miniBrainAnimator.enabled = onOff;
			miniBrainAnimator1.enabled = onOff;
			miniBrainAnimator2.enabled = onOff;
			miniBrainAnimator3.enabled = onOff;
		}
	}
}
