/*
 * Animates a padlock overlay for the firewall window. AddCadenas fades the filter in and moves it
 * to the window's parent as its first sibling, so it renders behind its siblings. It sizes the
 * filter as a square from the console's reference width. RemoveCadenas fades the filter out and
 * then disables it.
 */
using DG.Tweening;
using UnityEngine;

namespace IFSCL.Programs
{
	public class FFirewallPrefab : FContentPrefab<PrgFirewall>
	{
		[SerializeField] public Animator mainAnm = default;
		[SerializeField] public RectTransform filtre = default;

		public void AnmOnCadenasComplete()
		{
			logicAction.canClose = true;
		}
		
		public void AddCadenas()
		{
			filtre.GetComponent<CanvasGroup>().alpha = 0;
			// Killing the tweens first stops a running fade-out, so its OnComplete cannot disable
			// the filter just after it reappears.
			filtre.GetComponent<CanvasGroup>().DOKill();
			filtre.GetComponent<CanvasGroup>().DOFade(1,1);
			filtre.gameObject.SetActive(true);
			mainAnm.Play("cadenasAnm",-1,0);
			filtre.transform.SetParent(this.transform.parent);
			filtre.transform.localScale = Vector3.one;
			filtre.SetAsFirstSibling();

			float screenRef = RealWorld.Pupitre.GetByOS(logicAction.osTarget).GetComponent<UnityEngine.UI.CanvasScaler>().referenceResolution.x;
			// Square side from the reference width; for example, 1920 gives a 1920×1920 filter.
			filtre.sizeDelta = new Vector2(screenRef, screenRef);
        }

		public void RemoveCadenas()
		{
			mainAnm.Play("cadenasCloseAnm", -1, 0);
			filtre.GetComponent<CanvasGroup>().DOKill();
			filtre.GetComponent<CanvasGroup>().DOFade(0, 0.5f).OnComplete(() => { filtre.gameObject.SetActive(false); });
        }


	}
}
