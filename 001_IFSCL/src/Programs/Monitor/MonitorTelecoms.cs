/*
 * Monitor screen that, when shown, fades in a phone bar and adds one portrait per located team
 * member from a coroutine. A member is located when it is in the team, bound to Earth, and either
 * has isKnownFromSC set or is a temporary ally. Portrait instances are pooled, and the prefab is
 * instantiated only when more portraits are needed. Hiding fades out the bar, stops the coroutine
 * and resets phone locations.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.Programs;
using IFSCL.UI;

namespace IFSCL.Programs.Monitor {
public class MonitorTelecoms : MonitorScreen<RealMapItem> {

	public HorizontalLayoutGroup horizontalLayoutGroup;
	public List<PortraitPhoneLoc> instantiatedPortraits = new List<PortraitPhoneLoc>();
	public List<GameObject> portraitPosList = new List<GameObject>();
	/// <summary>
	/// The spacing is indexed by the located count; for example, three located members use entry 3,
	/// so the list needs one entry beyond the largest count.
	/// </summary>
	public List<float> portraitPosSpacing = new List<float>();

	public Transform phoneBar;
	public int currentPortraitID;
	/// <summary>
	/// Handle of the running CallPortraits coroutine, stopped before a new search and on stop.
	/// </summary>
	private Coroutine CCp;

	public List<LyokoGuerrier> locateLISTE = new List<LyokoGuerrier>();
	public float movePortraitSpeed = 250f;
	public Transform posSlide_0;
	public Transform posSlide_1;
	public Transform posSlide_2;

	public override void OnShow(bool direct) {

		if (Application.isPlaying) {

			GlobalMap3D.instance.SetMonitorMode(RealMapItemType.message, true);
			ResearchPhones(direct);
		}
	}

	public override void OnHide() {

		if (Application.isPlaying) {

			GlobalMap3D.instance.SetMonitorMode(RealMapItemType.message, false);
		}

		StopPhoneResearch(true);
	}

	public void OnRazLocPhones() {

		foreach (PortraitPhoneLoc ppl in instantiatedPortraits) {

			ppl.selectionFeedback.SetActive(false);
		}
	}

	public void DoSlidePortrait(PortraitPhoneLoc _ppl, int id) {

		// The count check comes first, so the short-circuit keeps portraitPosList[id] from
		// throwing for an id past the end.
		if (id >= portraitPosList.Count || portraitPosList[id] == null) {

			Debug.Log("DoSlidePortrait Cancel -> id > portraitPosList.Count ? => " + (id >= portraitPosList.Count) + " | portraitPosList[id] ? =>" + (id < portraitPosList.Count && portraitPosList[id] == null), gameObject);
			return;
		}

		Debug.Log("DoSlidePortrait Confirm " + id, gameObject);

		prefabLink.PlayOneShot(Singleton<BanqueSonore>.Instance.data.cityMapPhoneAppear);
		_ppl.scriptPivot.transform.localPosition = posSlide_0.transform.localPosition;
		_ppl.scriptPivot.DOKill();
		_ppl.btn.enabled = false;

		// The tweens are speed-based, so movePortraitSpeed is in units per second and duration
		// grows with distance; each leg starts when the previous one completes.
		_ppl.scriptPivot.DOLocalMove(posSlide_1.transform.localPosition, movePortraitSpeed, false).SetDelay(.1f).SetSpeedBased(true).OnComplete(() => {

			_ppl.scriptPivot.DOLocalMove(posSlide_2.transform.localPosition, movePortraitSpeed, false).SetSpeedBased(true).OnComplete(

				() => {
					
					// The target X is the slot's parent X plus the slot's own local X; a slot at
					// 40 under a parent at 100 targets 140.
					_ppl.scriptPivot.DOLocalMoveX(portraitPosList[id].transform.parent.localPosition.x + portraitPosList[id].transform.localPosition.x, movePortraitSpeed
						, false).SetSpeedBased(true);

					// The button is re-enabled only once the last leg starts, so the portrait
					// cannot be clicked mid-slide.
					_ppl.btn.enabled = true;
				}
			);
		});
	}

	public void StopPhoneResearch(bool direct = false) {

		// The fade takes half a second, or none when direct; the bar is deactivated only when the
		// fade completes.
		float t = .5f;
		if (direct) {
			t = 0;
		}
		
		currentPortraitID = 0;
		phoneBar.gameObject.GetComponent<Image>().DOKill();
		phoneBar.gameObject.GetComponent<Image>().DOFade(0, t).OnComplete(() => {
			phoneBar.gameObject.SetActive(false);
		});

		if (CCp != null) {
			StopCoroutine(CCp);
		}

		PortraitPhoneLoc.RazLocPhone();
	}

	public void ResearchPhones(bool direct) {

		// Stops any previous search so two coroutines never advance currentPortraitID together.
		if (CCp != null) {
			StopCoroutine(CCp);
		}
		CCp = StartCoroutine(CallPortraits(direct));
	}

	public IEnumerator CallPortraits(bool direct) {

		Debug.Log("MonitorTelecoms -> Call Portraits now", gameObject);
		phoneBar.gameObject.SetActive(true);
		phoneBar.gameObject.GetComponent<Image>().SetTransparency(0);
		phoneBar.gameObject.GetComponent<Image>().DOKill();
		phoneBar.gameObject.GetComponent<Image>().DOFade(.5f, 1f);
		
		locateLISTE.Clear();
		foreach (LyokoGuerrier LG in LyokoGuerrier.listeLG.Where(LG2 => LG2.IsInTeam() && LG2.boundToEarth && (LG2.isKnownFromSC || LG2.IsTempAlly()))) {

			locateLISTE.Add(LG);
		}

		for (int i = 0; i < portraitPosList.Count; i++) {

			// Only the first locateLISTE.Count slots stay active; 2 located members with 4 slots
			// shows slots 0 and 1.
			portraitPosList[i].SetActive(i < locateLISTE.Count);
		}

		horizontalLayoutGroup.spacing = portraitPosSpacing[locateLISTE.Count];

		Debug.Log("MonitorTelecoms -> locateLISTE.Count" + locateLISTE.Count, gameObject);
			
		prefabLink.PlayOneShot(Singleton<BanqueSonore>.Instance.data.cityMapPhoneBarAppear);
		PhoneGuide.ResizeUpAll();
		// Starts at -1 because PhoneLoc_nextPortrait increments before using the ID, so the first
		// call shows portrait 0.
		currentPortraitID = -1;

		foreach (PortraitPhoneLoc ppl in instantiatedPortraits) {

			ppl.gameObject.SetActive(false);
			ppl.scriptPivot.DOKill();
			ppl.btn.enabled = false;
		}

		// With 3 located members the ID advances to 0, 1, then 2 and the loop stops; with none, it
		// never runs.
		while (currentPortraitID < locateLISTE.Count - 1) {

			PhoneLoc_nextPortrait();

			if (direct) {

				// Direct mode waits one frame between portraits instead of 0.75 seconds.
				yield return new WaitForEndOfFrame();
			} else {

				yield return new WaitForSeconds(.75f);
			}
		}

		Debug.Log("MonitorTelecoms -> maxportraits PHONE reached", gameObject);
		currentPortraitID = 0;
	}

	public void PhoneLoc_nextPortrait() {
			
		currentPortraitID += 1;
		Debug.Log("MonitorTelecoms -> PhoneLoc_nextPortrait " + currentPortraitID, gameObject);

		// The pool grows by one when the ID reaches the instantiated count, so every ID has an
		// instance.
		if (currentPortraitID >= instantiatedPortraits.Count) {

			var PPref = GameSceneData.ResourcesLoadReplacement("PortraitPhonePrefab") as GameObject;
			var newPP = Instantiate(PPref, phoneBar, false);

			instantiatedPortraits.Add(newPP.GetComponent<PortraitPhoneLoc>());
		}

		var guide = LyokoGuerrier.GetByCharacter(locateLISTE[currentPortraitID].character).phoneGuide;
		guide.gameObject.SetActive(true);
			
		instantiatedPortraits[currentPortraitID].gameObject.SetActive(true);
		instantiatedPortraits[currentPortraitID].scriptPivot.transform.localPosition = posSlide_0.transform.localPosition;
		instantiatedPortraits[currentPortraitID].SetPortrait(locateLISTE[currentPortraitID], currentPortraitID);
		PortraitPhoneLoc.SimulateClick(locateLISTE[currentPortraitID], false);
	}
}
}
