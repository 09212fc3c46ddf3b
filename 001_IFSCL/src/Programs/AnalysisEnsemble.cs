/*
 * Drives the DNA analysis panel for one selected mode. AutoSetup first hides the five 2D mode
 * layers, abase and the five 3D analysis views, and reinitialises the correction bar. It then
 * turns on only the layer, portraits, 3D models and bar colour that the given DnaModes value calls
 * for. DoUpdate is then called with the chosen character to copy its DnaProtocols quantities into
 * the exchange or fusion gauges and to refresh the correction bar. OnDnaHidden closes the panel,
 * keyed on whether the grey overlay is active.
 */
using DG.Tweening;
using IFSCL.AbstractWorld;
using IFSCL.VirtualWorld;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	public class AnalysisEnsemble : MonoBehaviour
	{
		// Portraits 2D et 3D:
		public Image inversionPortrait_up2D;
		public Image inversionPortrait_up3D;

		public Image inversionPortrait_down2D;
		public Image inversionPortrait_down3D;

		public Image fusionPortrait_up;
		public Image fusionPortrait_down;
		public Image fusionPortrait3D;

		// Animator d'activation des échanges.
		public Animator exchangeArrowsInvert;

		// Textes des quantités d'échanges:
		public Text exchangeTxtLG1;

		// Bar de remplissage des quantités d'échanges des deux LG.
		public Image exchangeDnaFill;
		public Image exchangeDnaFill2;
		public Image fusionDnaFill;

		// Le prefab "base" de tous les analyse-ensemble ce qui contient en fait tous les éléments 3D (Les autres sont surtout des couches 2D au premier plan)
		public GameObject abase;

		// Les différents parents pere des dossiers 2D
		public GameObject dnaInversion;
		public GameObject dnaExchange;
		public GameObject dnaDissociation;
		public GameObject dnaConfusion;
		public GameObject dnaFusion;

		// Le container des animations 3D.
		public Animator dnaInversionBase;

		public DnaCorrectionBar correctionBar;

		public GameObject grey;

		/// <summary>
		/// The grey overlay's active state is the guard: once it has been deactivated here, further
		/// calls do nothing until something reactivates it.
		/// </summary>
		public void OnDnaHidden()
		{
			if (this.grey.activeSelf)
			{
				DOTweenModuleUI.DOFade(this.grey.GetComponent<Image>(), 0f, 0.5f);
				this.grey.SetActive(false);
				this.correctionBar.Raz();
				base.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Hiding everything before the switch keeps at most one mode's 2D layer and 3D view
		/// visible, since each case only turns its own parts on. A mode with no case leaves the
		/// panel blank apart from the freshly initialised correction bar.
		/// </summary>
		public void AutoSetup(CharacterBase _charaBase, CharacterBase _charaCounterpart, DnaModes dnaMode)
		{
			// On cache toutes les caméras 3D avant pour l'instant car ont n'en affiche qu'une. 
			AnalysisBasic3D.Instance.Hide(instant: true);
			this.abase.SetActive(value: false);

			this.dnaInversion.SetActive(value: false);

			this.dnaExchange.SetActive(value: false);
			AnalysisExchange3D.Instance.Hide(instant: true);

			this.dnaFusion.SetActive(value: false);
			AnalysisFusion3D.Instance.Hide(instant: true);

			this.dnaConfusion.SetActive(value: false);
			AnalysisConfusion3D.Instance.Hide(instant: true);

			this.dnaDissociation.SetActive(value: false);
			AnalysisDissociation3D.Instance.Hide(instant: true);
			
			this.correctionBar.Init();

			Debug.Log($"/////////////////AutoSetup {dnaMode.ToString()}: {_charaBase.ToString()} | {_charaCounterpart.ToString()}");
			switch (dnaMode)
			{
				// None and Idle share the basic 3D view, and this is the only case that
				// reactivates abase; the correction bar is coloured but not shown here.
				case DnaModes.None:
				case DnaModes.Idle:
					this.abase.SetActive(value: true);
					AnalysisBasic3D.Instance.Show(instant: true);
					AnalysisBasic3D.Instance.LG_3dSwap.SetCharacterModel(_charaBase, LyokoGuerrier.GetByCharacter(_charaBase).GetLyokoCostumeType());
					this.abase.GetComponent<Animator>().Play("dnaAnalysisIdle");
					this.correctionBar.SetColorGreen();
					break;
				case DnaModes.Inversion:
					// Portraits are crossed between layers: the base character is on top in 2D but
					// at the bottom in 3D, and the counterpart the other way round.
					DataLoader.SetByKey_DnaPortrait(this.inversionPortrait_up2D, _charaBase);
					DataLoader.SetByKey_DnaPortrait(this.inversionPortrait_down2D, _charaCounterpart);
					DataLoader.SetByKey_DnaPortrait(this.inversionPortrait_down3D, _charaBase, is3D: true);
					DataLoader.SetByKey_DnaPortrait(this.inversionPortrait_up3D, _charaCounterpart, is3D: true);
					this.dnaInversion.SetActive(value: true);
					this.correctionBar.Show();
					this.correctionBar.SetColorGreen();
					break;
				case DnaModes.Exchange:
					// Unlike the other modes, the bar is filled to completion instead of shown,
					// and the 3D view is revealed with its non-instant transition.
					this.dnaExchange.SetActive(value: true);
					this.exchangeArrowsInvert.Play("dna_echangeFlecheInvert");
					this.correctionBar.CompleteCorrectionBarLoad();
					this.correctionBar.SetColorYellow();
					AnalysisExchange3D.Instance.LG_3dSwap_main.SetCharacterModel(_charaBase, LyokoGuerrier.GetByCharacter(_charaBase).GetLyokoCostumeType());
					AnalysisExchange3D.Instance.LG_3dSwap_second.SetCharacterModel(_charaCounterpart, LyokoGuerrier.GetByCharacter(_charaBase).GetLyokoCostumeType());
					AnalysisExchange3D.Instance.Show(instant: false);
					break;
				case DnaModes.Fusion:
					AnalysisFusion3D.Instance.LG_3dSwap_main.SetCharacterModel(_charaBase, LyokoGuerrier.GetByCharacter(_charaBase).GetLyokoCostumeType());
					AnalysisFusion3D.Instance.LG_3dSwap_second.SetCharacterModel(_charaBase, LyokoGuerrier.GetByCharacter(_charaBase).GetLyokoCostumeType());
					DataLoader.SetByKey_DnaPortrait(this.fusionPortrait_up, _charaBase);
					DataLoader.SetByKey_DnaPortrait(this.fusionPortrait_down, CharacterBase.Aelita);
					DataLoader.SetByKey_DnaPortrait(this.fusionPortrait3D, _charaBase, is3D: true);
					this.dnaFusion.SetActive(value: true);
					this.correctionBar.Show();
					this.correctionBar.SetColorGreen();
					AnalysisFusion3D.Instance.Show(instant: true);
					break;
				case DnaModes.Confusion:
					AnalysisConfusion3D.Instance.LG_3dSwap_main.SetCharacterModel(_charaBase, LyokoGuerrier.GetByCharacter(_charaBase).GetLyokoCostumeType());
					AnalysisConfusion3D.Instance.LG_3dSwap_second.SetCharacterModel(_charaCounterpart, LyokoGuerrier.GetByCharacter(_charaBase).GetLyokoCostumeType());
					this.dnaConfusion.SetActive(value: true);
					this.correctionBar.Show();
					this.correctionBar.SetColorGreen();
					AnalysisConfusion3D.Instance.Show(instant: true);
					break;
				case DnaModes.Dissociation:
					// Only one 3D model is set here, built from the base character's costume type;
					// the counterpart is not used by this mode.
					this.dnaDissociation.SetActive(value: true);
					AnalysisDissociation3D.Instance.LG_3dSwap_main.SetMaterCodeModel(LyokoGuerrier.GetByCharacter(_charaBase).GetLyokoCostumeType());
					AnalysisDissociation3D.Instance.Show(instant: true);
					this.correctionBar.Show();
					this.correctionBar.SetColorBlue();
					break;
			}
		}

		/// <summary>
		/// Quantities are kept on a 0 to 100 scale and divided by 100 for Image.fillAmount. For
		/// example, an exchangeQuantity of 42.7 gives the text "42" (the int cast truncates, and
		/// the 00 format pads 7 to "07") and a fill of 0.427. Modes other than Exchange and Fusion
		/// only reach the correction bar update.
		/// </summary>
		public void DoUpdate(DnaModes dnaMode, CharacterBase _chosenLG)
		{
			
			switch (dnaMode)
			{
				case DnaModes.Exchange:
				{
					DnaProtocols dnaProtocols2 = LyokoGuerrier.GetByCharacter(_chosenLG).dnaProtocols;
					this.exchangeTxtLG1.text = $"{(int)dnaProtocols2.exchangeQuantity:00}";
					this.exchangeDnaFill.fillAmount = dnaProtocols2.exchangeQuantity / 100f;
					// Without a counterpart the second exchange bar is emptied instead of keeping
					// its previous value.
					if (dnaProtocols2.counterpart != null)
					{
						this.exchangeDnaFill2.fillAmount = dnaProtocols2.counterpart.exchangeQuantity / 100f;
					}
					else
					{
						this.exchangeDnaFill2.fillAmount = 0f;
					}
					break;
				}
				case DnaModes.Fusion:
				{
					DnaProtocols dnaProtocols = LyokoGuerrier.GetByCharacter(_chosenLG).dnaProtocols;
					this.fusionDnaFill.fillAmount = dnaProtocols.fusionQuantity / 100f;
					break;
				}
			}
			// With CharacterBase.Unknown the correction bar gauge is not updated.
			if (_chosenLG != CharacterBase.Unknown)
			{
				this.correctionBar.UpdateGauge(dnaMode, _chosenLG);
			}
		}
	}
}
