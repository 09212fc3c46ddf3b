/*
 * Countdown window with a basic and a variation layout, chosen by logicAction.variationActive.
 * PostInit sizes the root to the active layout, and the GetBarrette getters return that layout's
 * elements. SetCountdownReady links CU_Display to logicAction and registers it with the maze
 * countdown, whose timer is set from the current boucleMemoire balance value. The audio helpers
 * act on the first audio source, and StartCloseDelay closes the window two seconds after it starts
 * if it is still open.
 */
using System.Collections;
using IFSCL.Database;
using JetBrains.Annotations;
using UnityEngine;

namespace IFSCL.Programs
{
	public class FCarthageCountdownPrefab : FContentPrefab<PrgCarthageCountdown>
	{
		public PausableVideoPlayer videoPlayer;
		public CountdownDisplay CU_Display;
		public GameObject ensemble_basic;
		public GameObject loadingBarDashed;
		public Animator barretteJauneRouge_Basic;
		public GameObject ensemble_variation;
		public GameObject loadingBar;
		public Animator barretteJauneRouge_Variation;

		/// <summary>
		/// The plain pair places the countdown and its sub-number in the basic layout; the V pair
		/// is used when UpdateCountdownPosToVariation gets true.
		/// </summary>
		public Vector3 countdownPos;
		public Vector3 countdownPos_subNum;

		public Vector3 countdownPosV;
		public Vector3 countdownPosV_subNum;
		public Coroutine startCloseDelayCC;


		public override void PostInit(ProgramsF f)
		{
			base.PostInit(f);

			// Only the animator for the layout active at PostInit gets speed 3.
			GetBarretteJauneRouge().speed = 3f;
			if (logicAction.variationActive)
			{
				// The root copies the active layout's size, so the window fits whichever set is
				// shown.
				GetComponent<RectTransform>().sizeDelta = ensemble_variation.GetComponent<RectTransform>().sizeDelta;
			}
			else
			{
				GetComponent<RectTransform>().sizeDelta = ensemble_basic.GetComponent<RectTransform>().sizeDelta;
			}
			videoPlayer.control.playbackSpeed = 1f;
		}

		public void UpdateCountdownPosToVariation(bool _onOff)
		{
			if (_onOff)
			{
				CU_Display.GetComponent<RectTransform>().anchoredPosition = countdownPosV;
				CU_Display.timerRandom_TXT.GetComponent<RectTransform>().anchoredPosition = countdownPosV_subNum;
			}
			else
			{
				CU_Display.GetComponent<RectTransform>().anchoredPosition = countdownPos;
				CU_Display.timerRandom_TXT.GetComponent<RectTransform>().anchoredPosition = countdownPos_subNum;
			}
		}

		public Animator GetBarretteJauneRouge()
		{
			if (logicAction.variationActive)
				return barretteJauneRouge_Variation;
			else
				return barretteJauneRouge_Basic;
		}

		public GameObject GetBarretteJaune()
		{
			if (logicAction.variationActive)
				return loadingBar;
			else
				return loadingBarDashed;
		}


		public void SetCountdownReady()
		{
			CU_Display.Setup(logicAction);
			VarG.scLyoko.mazeManager.CU_Maze.AddDynamicDisplay(CU_Display);
			VarG.scLyoko.mazeManager.CU_Maze.SetTimer(GameBalanceREF.GetByEnum(GameBalanceType.boucleMemoire).GetCurrentValue(), false, true);
		}

		public void PauseAudio()
		{
			// Every audio helper assumes audioSources has an element at index 0.
			audioSources[0].Pause();
		}
		
		public void UnPauseAudio()
		{
			audioSources[0].UnPause();
		}

		public void StopAudio()
		{
			audioSources[0].Stop();
		}

		public void PlayAudio()
		{
			audioSources[0].Play();
		}

		public IEnumerator StartCloseDelay()
		{
			yield return new WaitForSeconds(2f);

			// The IsOpen check skips windows already closed during the wait.
			if (logicAction.IsOpen()) logicAction.CloseWin();
			StopCoroutine(startCloseDelayCC);
		}
	}
}
