/*
 * Warning window content that registers each initialized instance in a static list, which RazALL
 * empties. On open, it shows a help tooltip for latestReadmeLink only when that link is set and
 * the custom game tooltips setting is on. The link resets to nullCat when closing starts, so it
 * has to be set again before each open for help to show. The auto-close gauge is hidden on the
 * open call and shown once opening finishes.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;

using TMPro;
using UnityEngine;
using UnityEngine.Playables;
using Beebyte.Obfuscator;

using IFSCL.Save;

namespace IFSCL.Programs
{
	[SkipRename]
	public class FWarningPrefab : FContentPrefab<PrgWarning>
	{
		public static List<FWarningPrefab> liste = new List<FWarningPrefab>();

		public override void PostInit(ProgramsF f)
		{
			base.PostInit(f);

			// The Contains check keeps repeated PostInit calls from adding the same instance
			// twice.
			if (!liste.Contains(this))
			{
				liste.Add(this);
			}
		}

		public TextMeshProUGUI descriptionTXT;

		public ReadmeCat latestReadmeLink;

        public GameObject commonTooltipCollider;
        public CommonTooltip commonTooltip;
        public override void OnOpenCall()
		{
				commonTooltipCollider.SetActive(false);
                commonTooltip.Hide(true);

			autoCloseGauge.Hide();
			if (latestReadmeLink == ReadmeCat.nullCat || !(SavedSettingsOptions.customGameTooltips.ToBool()))
			{
                commonTooltipCollider.SetActive(false);
                commonTooltip.SetupHelp(ReadmeCat.nullCat);
			}
			else
			{
                commonTooltipCollider.SetActive(true);
                commonTooltip.SetupHelp(latestReadmeLink);
			}    

           

		}
		public override void OnOpenFinished(bool direct)
        {
			
			autoCloseGauge.Display();
		}
		public override void OnCloseStarted(bool direct)
        {
			latestReadmeLink = ReadmeCat.nullCat;

		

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

		public static void RazALL()
		{
			liste.Clear();
		}

	}

}
