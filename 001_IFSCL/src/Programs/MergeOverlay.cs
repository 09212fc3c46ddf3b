/*
 * Overlay that, once opened, runs a one-second search animation and then checks whether the code
 * block file for codeBlockType is among the recovered codeblock files. The result sets
 * readyForMerge and switches the icon, sound and line text. SetContent must be called before Show
 * so the message names the right block. DoMerge fills the results bar, runs the caller's action
 * and then prints the merge result; Hide resets the search state and the bar.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using IFSCL;
using IFSCL.Programs.VPack;
using TMPro;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	public class MergeOverlay : MacrocodeOverlay
	{
		public TextMeshProUGUI codeContent;

		[FormerlySerializedAs("fillBar")] public Image searchFill;
		public bool readyForMerge = false;
		public CodeBlockType codeBlockType;
		
		public Sprite iconBase;
		public Sprite iconFound;
		public Image icon;

		public void SetContent(CodeBlockType _codeBlockType)
		{
			codeBlockType = _codeBlockType;
		}
		
		public override void Show(OnShowComplete onShowComplete = null)
		{
			base.Show(onShowComplete);
			// readyForMerge is reset on every open, so a previous success does not carry over
			// while the new search runs.
			readyForMerge = false;
			searchFill.DOKill();
			searchFill.fillAmount = 0;
			icon.sprite = iconBase;
			
			macroCodeLine.gameObject.SetActive(false);
			codeContent.text = MSG.GetWord("missingData")+
			                   "\n" + "codeblock//: " + macroCodeLine.StringColor(macroCodeLine.lightBlue) + codeBlockType.ToString() + "</color>" +
			                   "\n*********************************\n" +
			                   MSG.GetSentence("mergeWithSimCodeBlock") +
			                   "\n"+
			                   MSG.GetSentence("isFileSearching");
		}

		public override void ShowComplete(OnShowComplete onShowComplete = null)
		{
			base.ShowComplete(onShowComplete);
			// The search starts only after the opening animation, so its fill ends about two
			// seconds after Show in play mode.
			searchFill.DOFillAmount(1, 1).OnComplete(SearchCompleted);
			link.PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_simLine);
		}

		public void DoMerge(UnityEngine.Events.UnityAction _onComplete)
		{
			upBar.isCalculating = true;
			upBar.gameObject.SetActive(true);
			upBar.fillBar.DOFillAmount(1, 1).OnComplete(() =>
			{
				// The caller's action runs before the merge result text is built.
				_onComplete();
				upBar.SetResultsMerge();
			});
		}

		private void SearchCompleted()
		{
			macroCodeLine.gameObject.SetActive(true);
			readyForMerge = false;
			
			CodeBlockFile script = CodeBlockFile.GetByCodeBlockType(codeBlockType);
			if (script != null)
			{
				List<FolderFileREF> filesFound = DesktopFolderDB.GetFilesByFolderType(FolderType.Codeblock, SubFolderType.Recup);
				// The match is made by UUID; a block type with no CodeBlockFile leaves
				// readyForMerge false.
				readyForMerge = filesFound.FirstOrDefault(x => x.UUID == script.UUID) != null;
			}

			if (readyForMerge)
			{
				icon.sprite = iconFound;
				link.PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_simWin);
				macroCodeLine.SetDataMergeSearchSuccess();
			}
			else
			{
				icon.sprite = iconBase;
				link.PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_simFail);
				macroCodeLine.SetDataMergeSearchFail();
			}
		}

		public override void Hide()
		{
			base.Hide();
			readyForMerge = false;
			macroCodeLine.gameObject.SetActive(false);
			// Killing the search fill keeps a pending SearchCompleted from running after the
			// overlay has closed.
			searchFill.DOKill();
			upBar.RAZ();
		}
	}
}
