/*
 * Runs the hyperscan map card: it picks a continent, loads that continent's map through
 * Addressables, and moves a crosshair, link lines and country names over the map while a search
 * runs. SetContinent resets the card and sets the animator. OnAnm_LoadSelectedContinentPrefab then
 * loads the map and starts cfe to collect its target markers, and AnmEvent_OnCardFullyDisplayed
 * starts SwitchTargets. SwitchTargets ticks every 0.1 s and, after 100 ticks with no clamped
 * continent, moves to the next continent. A single load handle is kept and released before each
 * reload and on destroy.
 */
using System.Collections;
using System.Collections.Generic;
using IFSCL.AbstractWorld;
using IFSCL.UI;
using TMPro;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

namespace IFSCL.Programs
{
    public class FHyperscanPrefab : FContentPrefab<PrgHyperscan> {
		public RectTransform targetOriginPivot;
		public RectTransform targetOriginSquare;
		public Transform crossLine_H;
		public Transform crossLine_V;
		public RectTransform prefabContainer;
		public GameObject loadedContinentResource;
		public Animator animator;
		/// <summary>
		/// Holds the markers inside the loaded map whose names contain "targetCountry". cfe
		/// rebuilds this list, SetContinent empties it, and SwitchTargets stops when it is empty.
		/// </summary>
		private List<RectTransform> targetCountryEffects = new List<RectTransform>();
		public List<UILineRenderer> linesCountryEffect = new List<UILineRenderer>();
		public GameObject targetLinePrefab;
		/// <summary>
		/// Rolling index into the line pool, kept across SwitchTargets ticks and also used to pick
		/// the marker each active line starts from.
		/// </summary>
		private int index = 0;
		public string[] currentCountryList;
		public TextMeshProUGUI continentTXT;
		public TextMeshProUGUI paysTXT;
		public Image completionImg;
		public int loopBeforeChangingContinent;
		public Image cardGauge;
		public Vector2 offsetLinesOrigin;
		public GameObject extraClampUp;
		public GameObject extraClampDown;
		public InfiniteWaitBar infiniteWaitBar;

		[Header("Infos")]
		[ReadOnly]
		public Continent lastContinentLoaded = Continent.None;
		public int indexCurrentTarget = 0;
		public int indexPays = 0;

		/// <summary>
		/// Builds a pool of 30 line renderers cloned from targetLinePrefab, with the same parent
		/// and local position, then resets both labels and the continent flag in the animator.
		/// </summary>
		public override void PostInit(ProgramsF f) {
			base.PostInit(f);
			linesCountryEffect.Clear();
			for (int i = 0; i < 30; i++) {
				GameObject tempLine = Instantiate(targetLinePrefab);
				tempLine.transform.SetParent(targetLinePrefab.transform.parent);
				tempLine.transform.localPosition = targetLinePrefab.transform.localPosition;
				tempLine.transform.localScale = Vector3.one;
				linesCountryEffect.Add(tempLine.GetComponent<UILineRenderer>());
			}
		
			continentTXT.text = "---";
			paysTXT.text = "---";
		
			animator.SetBool("continentSelected", false);
		}

		public void SetExtraClamp(bool onOff = false) {
			extraClampUp.SetActive(onOff);
			extraClampDown.SetActive(onOff);
		}

		public void RemoveContinent() {
			animator.Play("HyperscanMap_Disappear");
		}

		/// <summary>
		/// Sets the continent and loads its map directly, skipping SetContinent's reset and not
		/// starting cfe, so targetCountryEffects is not rebuilt here.
		/// </summary>
		public void ForceContinentCard(Continent cc) {
			lastContinentLoaded = cc;
			LoadContinentCardContent(cc);
		}

		public ReadySyncTooltip syncReadyTooltip;

		/// <summary>
		/// The one Addressables load handle; LoadContinentCardContent and OnDestroy release it when
		/// valid, so only the latest load is held.
		/// </summary>
		private AsyncOperationHandle<GameObject> handle;

		/// <summary>
		/// Waits frame by frame until the current load is done, then collects and hides every
		/// "targetCountry" marker in the map, inactive ones included. It moves the map to the back
		/// of its siblings so the other card elements draw over it. It reads
		/// loadedContinentResource, which the Completed handler assigns.
		/// </summary>
		IEnumerator cfe()
		{
			while (!handle.IsDone)
			{
				yield return new WaitForEndOfFrame();
			}

			targetCountryEffects.Clear();
			foreach (RectTransform rt in loadedContinentResource.GetComponentsInChildren<RectTransform>(true))
			{
				if (rt.name.Contains("targetCountry"))
				{
					targetCountryEffects.Add(rt);
					rt.gameObject.SetActive(false);
				}
			}

			loadedContinentResource.transform.SetAsFirstSibling();
		}

		/// <summary>
		/// Destroys the shown map, releases the previous handle and loads the asset keyed
		/// "continent_" plus the enum name, for example "continent_Europe". On success the copy is
		/// placed under prefabContainer at local origin and scale one, with its color effect off
		/// until SetXanaColor.
		/// </summary>
		private void LoadContinentCardContent(Continent cc) {
			ClearContinent();
			if (handle.IsValid())
			{
				Addressables.Release(handle);
			}
			handle = Addressables.LoadAssetAsync<GameObject>($"continent_{cc}");
			handle.Completed += (AsyncOperationHandle<GameObject> operation) =>
			{
				if (operation.Status == AsyncOperationStatus.Succeeded)
				{
					loadedContinentResource = Instantiate(operation.Result);

					loadedContinentResource.GetComponent<_2dxFX_ColorRGB>().enabled = false;

					loadedContinentResource.transform.SetParent(prefabContainer);
					loadedContinentResource.transform.localScale = Vector3.one;
					loadedContinentResource.transform.localPosition = Vector3.zero;
					
				}
			};
		}

		/// <summary>
		/// Releases the held load when the card is destroyed.
		/// </summary>
		public void OnDestroy()
		{
			if (handle.IsValid())
			{
				Addressables.Release(handle);
			}
		}

		/// <summary>
		/// Shows the continent and country of logicAction.lastFoundSc and turns on the map color
		/// effect one second later. Invoke finds SetXanaColor by its name string.
		/// </summary>
		public void TriggerXana() {
			animator.Play("HyperscanMap_TriggerXana");
			continentTXT.text = logicAction.lastFoundSc.GetTranslatedContinent();
			paysTXT.text = logicAction.lastFoundSc.GetTranslatedCountry();
			Invoke("SetXanaColor", 1f);
		}

		public void TriggerNoResult() {
			animator.SetBool("noResult", true);
			animator.SetBool("continentSelected", false);

			Debug.Log("TriggerNoResult TRUE");
			continentTXT.text = "-";
			paysTXT.text = "---";
		}

		public void SetXanaColor() {
			if (loadedContinentResource != null)
				loadedContinentResource.GetComponent<_2dxFX_ColorRGB>().enabled = true;
		}
		/// <summary>
		/// Loads the map for lastContinentLoaded and starts cfe to gather its markers; returns at
		/// once when no continent is set.
		/// </summary>
		public void OnAnm_LoadSelectedContinentPrefab() {
			if(lastContinentLoaded == Continent.None)
            {
				return;
            }
			LoadContinentCardContent(lastContinentLoaded);
			StartCoroutine(cfe());
		}

		public void ClearContinent() {
			if (loadedContinentResource != null)
				Destroy(loadedContinentResource);
		}

		/// <summary>
		/// Before applying the new continent it stops any running target cycle, destroys the map,
		/// clears the markers and hides all pooled lines, so the cycle does not reuse markers from
		/// the old map.
		/// </summary>
		public void SetContinent(Continent _continent) {
			Debug.Log("set continent "+_continent.ToString());

			if (switchTargetsCC != null)
				StopCoroutine(switchTargetsCC);
		
			ClearContinent();
			lastContinentLoaded = Continent.None;

			targetCountryEffects.Clear();
			for (int i = 0; i < linesCountryEffect.Count; i++) {
				linesCountryEffect[i].gameObject.SetActive(false);
			}

			indexCurrentTarget = 0;
			Hyperscan3D.Instance.earthAnimator3D.SetOnContinent(_continent);
			paysTXT.text = "---";

			// A real continent plays the card sound, sets the animator flag, shows the translated
			// name, loads the country list and restarts the 100-tick counter. None returns the
			// card to idle and clears the list.
			if (_continent != Continent.None) {
				logicAction.PlayOneShot(Singleton<IFSCL.BanqueSonore>.Instance.data.scanCardAppearTransition, 1f);
				Debug.Log("SetContinent to " + _continent.ToString());
				lastContinentLoaded = _continent;
				animator.SetBool("continentSelected", true);
				continentTXT.text = MSG.GetContinent(_continent.ToString());
				currentCountryList = GeoData.GetCountries(_continent).GetEnumNames();
				loopBeforeChangingContinent = 0;
			}
			else {
				Debug.Log("SetContinent to NONE");
				animator.SetBool("continentSelected", false);
				animator.Play("HyperscanMap_Idle");
				currentCountryList = null;
				continentTXT.text = "---";
			}
		}

		public Coroutine switchTargetsCC;

		/// <summary>
		/// The coroutine is stored so SetContinent can stop it.
		/// </summary>
		public void AnmEvent_OnCardFullyDisplayed() {
			switchTargetsCC = StartCoroutine(SwitchTargets());
		}

		public IEnumerator SwitchTargets()
		{
			// The loop runs while a search is active, the counter is at most 100, a continent is
			// set and markers exist. SetContinent clears the markers, which also ends this loop.
			while (logicAction.isResearching && loopBeforeChangingContinent <= 100 && lastContinentLoaded != Continent.None && targetCountryEffects.Count > 0)
			{
				// Steps to the next marker and wraps to 0 after the last one: with 3 markers the
				// order is 1, 2, 0, 1.
				if (indexCurrentTarget >= targetCountryEffects.Count-1)
				{
					indexCurrentTarget = 0;
				}
				else
				{
					indexCurrentTarget++;
				}

				if(targetOriginPivot == null)
				{
					Debug.LogError("targetOriginPivot NULL ERROR");
				}

				if (targetCountryEffects[indexCurrentTarget] == null)
				{
					Debug.LogError("targetCountryEffects[indexCurrentTarget] NULL ERROR");
				}

				// Moves the pivot onto the chosen marker; the horizontal crosshair then takes the
				// pivot's y, and the vertical one its x.
				targetOriginPivot.anchoredPosition = targetCountryEffects[indexCurrentTarget].anchoredPosition;
		
				if (index >= linesCountryEffect.Count-1) {
					index = 0;
				}

				if (linesCountryEffect.Count <= 0)
				{
					Debug.LogError("linesCountryEffect index " + index + " error");
				}

				targetCountryEffects[indexCurrentTarget].gameObject.SetActive(true);
				linesCountryEffect[index].gameObject.SetActive(true);

				crossLine_H.localPosition = new Vector3(crossLine_H.localPosition.x, targetOriginPivot.localPosition.y, crossLine_H.localPosition.z);
				crossLine_V.localPosition = new Vector3(targetOriginPivot.localPosition.x, crossLine_V.localPosition.y, crossLine_V.localPosition.z);

				// Each active pooled line is redrawn from marker number index to the pivot shifted
				// by offsetLinesOrigin. index wraps before it passes the last marker.
				foreach (UILineRenderer currentLine in linesCountryEffect) {

					if (currentLine.isActiveAndEnabled) {

						if (index >= targetCountryEffects.Count-1) {
							index = 0;
						}

						if (currentLine.Points.Length == 0)
						{
							Debug.LogError("line count error");
						}

						currentLine.Points[0].Set(targetCountryEffects[index].anchoredPosition.x, targetCountryEffects[index].anchoredPosition.y);
						currentLine.Points[1].Set( targetOriginPivot.anchoredPosition.x+offsetLinesOrigin[0],  targetOriginPivot.anchoredPosition.y+offsetLinesOrigin[1]);
						currentLine.SetVerticesDirty();
						index++;
					}
				}

				// Wraps, then steps the country index: with four names it shows 1, 2, 3, then 1
				// again.
				if (indexPays >= currentCountryList.Length-1) {
					indexPays = 0;
				}

				indexPays++;

				paysTXT.text = MSG.GetCountry(currentCountryList[indexPays]);
				// The gauge shows the counter out of 100, so tick 50 fills it halfway.
				CardGaugeUpdate(loopBeforeChangingContinent);

				// A clamped continent resets the counter, so the card stays on that continent.
				if (loopBeforeChangingContinent >= 100 && logicAction.clampedHyperscan != Continent.None) {
					loopBeforeChangingContinent = 0;
				}

				// At 100 ticks the card disappears and the next continent in enum order is set,
				// wrapping from Africa back to Europe. Otherwise it waits 0.1 s, so a full pass
				// takes about 10 s.
				if (loopBeforeChangingContinent >= 100) {
					RemoveContinent();
					if (lastContinentLoaded == Continent.Africa) {
						SetContinent(Continent.Europe);
					}
					else {
						SetContinent(lastContinentLoaded + 1);
					}
				}
				else {
					loopBeforeChangingContinent++;
					yield return new WaitForSeconds(0.1f);
				}
				
			}
		}

		public void CardGaugeUpdate(float value) {
			cardGauge.fillAmount = value/100;
		}

		/// <summary>
		/// Completion is full while a search runs and empty otherwise.
		/// </summary>
		public void GaugeReset() {
			if (logicAction.isResearching)
				completionImg.fillAmount = 1;
			else
				completionImg.fillAmount = 0;
		}

		/// <summary>
		/// Fills with the remaining share: a value of 0.25 leaves the image three quarters full.
		/// </summary>
		public void GaugeUpdate(float value) {
			int stockage = 100-Mathf.FloorToInt(value * 100);
			completionImg.fillAmount = 1 - value;
		}
	}
}
