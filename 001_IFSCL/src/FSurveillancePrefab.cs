/*
 * Drives a surveillance panel. On opening, each render image gets its own material parameters.
 * Button clicks play a sound and then dispatch on an integer id: one id opens the map program and
 * the other listed ids show a popup.
 */
using UnityEngine;
using TMPro;
using DG.Tweening;
using UnityEngine.EventSystems;
using IFSCL.UI;
using UnityEngine.UI;
using static IFSCL.Programs.ProgramsF;

namespace IFSCL
{
	public class FSurveillancePrefab : Programs.FContentPrefab<Programs.PrgSurveillance>
	{
		public new Animator anim;
		public Image[] camHighlights;
		public Image[] renders;

		public override void OnOpenStarted(bool direct)
		{
			//set random offset to each renders
			for (int i = 0; i < renders.Length; i++)
			{
				// The index becomes the tile id and the speed is random between 0.05 and 0.09, so
				// the renders differ. Images without a material are skipped.
				var mat = renders[i].GetInstancedMaterial();
				if (mat != null)
				{
					mat.SetFloat("_BgTileID", i);
					mat.SetFloat("_Speed", Random.Range(0.05f, 0.09f));
				}
			}
		}

		#region BtnClick
		public void OnBtnClick(int num)
		{
			//play onEnter feedback
			PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonKadikeonButton);

			//actual click actions
			switch (num)
			{
				case (int)CameraTypes.Inferospection:
					PopupManager.DisplayFutureOnlyPopup();
					break;
				case (int)CameraTypes.Foret:
					PopupManager.DisplayFutureOnlyPopup();
					break;
				case (int)CameraTypes.Factory:
					PopupManager.DisplayFutureOnlyPopup();
					break;
				case (int)CameraTypes.Mansion:
					PopupManager.DisplayFutureOnlyPopup();
					break;
				case (int)CameraTypes.GMap:
					Programs.ProgramsF.GetA_SC<Programs.PrgGMap>().Execution(true);
					break;
			}
		}
		#endregion
	}
}
