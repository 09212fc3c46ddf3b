/*
 * Anomaly window that keeps a static list of its instances and shows its content in two stages. On
 * open, it shows the big icon, hides the info panel and tooltip, and fades the loop sound in.
 * StartTimer runs ResizeToDisplayInfo, which after one second swaps the icon for the info panel,
 * resizes the window, sets up the help tooltip and shows the auto-close gauge. Closing clears
 * latestReadmeLink and stops that coroutine, so the link must be set again before the next
 * one-second wait ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using IFSCL.Save;
using JetBrains.Annotations;
using TMPro;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using static IFSCL.Filepaths;

namespace IFSCL.Programs
{
	public class FAnomalyPrefab : FContentPrefab<PrgAnomaly>
	{
		/// <summary>
		/// Holds every instance that has passed PostInit; only RazALL empties it.
		/// </summary>
		public static List<FAnomalyPrefab> liste = new List<FAnomalyPrefab>();
		[FormerlySerializedAs("anomalieBoucle")] public AudioSource loopAudioSource;
		public TextMeshProUGUI descriptionTXT;
		public GameObject infoPanel;
		public Image anomalyBigIcon;
		public ReadmeCat latestReadmeLink;
		public GameObject commonTooltipCollider;
		public CommonTooltip commonTooltip;
		/// <summary>
		/// Handle kept so OnCloseStarted can stop a pending ResizeToDisplayInfo.
		/// </summary>
		public Coroutine displayCC;

		public override void PostInit(ProgramsF f)
		{
			base.PostInit(f);
			// The Contains check keeps an instance from being listed twice if PostInit runs again.
			if (!liste.Contains(this))
				liste.Add(this);
		}

		public override void OnOpenCall()
		{
			commonTooltipCollider.SetActive(false);
			commonTooltip.Hide(true);

			infoPanel.SetActive(false);
			autoCloseGauge.Hide();
			anomalyBigIcon.enabled = true;
			loopAudioSource.DOFade(1, 0.5f);
		}

		[UsedImplicitly]
		public void ShutAutoCloseThroughTooltipClick()
		{
			autoCloseGauge.Hide();
		}

		public static void RazALL()
		{
			liste.Clear();
		}

		public void StartTimer()
		{
			displayCC = StartCoroutine(ResizeToDisplayInfo());
		}

		public override void OnCloseStarted(bool direct)
		{
			latestReadmeLink = ReadmeCat.NONE;
			if (displayCC != null) StopCoroutine(displayCC);
		}

		[UsedImplicitly]
		public void OnPointerEnterTooltip()
		{
			commonTooltip.Display();
		}

		[UsedImplicitly]
		public void OnPointerExitTooltip()
		{
			commonTooltip.Hide(true);
		}
		
		public IEnumerator ResizeToDisplayInfo()
		{
			yield return new WaitForSeconds(1f);
			loopAudioSource.DOFade(0, 0.5f);
			anomalyBigIcon.enabled = false;
			infoPanel.SetActive(true);
			// Keeps the base width and sets the height to 122 to fit the info panel.
			logicAction.ChangerTailleOriginelle(logicAction.baseSize.x, 122);
			
			// The tooltip is offered only when a category is set and the saved custom-tooltips
			// option is on. Otherwise its collider is off, so pointer enter cannot display it.
			if (latestReadmeLink == ReadmeCat.NONE || !SavedSettingsOptions.customGameTooltips.ToBool())
			{
				commonTooltipCollider.SetActive(false);
				commonTooltip.SetupHelp(ReadmeCat.NONE);
			}
			else
			{
				commonTooltipCollider.SetActive(true);
				commonTooltip.SetupHelp(latestReadmeLink);
			}
			
			autoCloseGauge.Display();
		}
	}
}
