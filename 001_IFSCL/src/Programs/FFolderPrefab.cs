/*
 * Shows a folder window either as a grid of subfolder buttons or as a list of file entries.
 * GenerateFolders collects the distinct subfolder types for the folder type and fills the
 * pre-placed slots. OnOpenStarted then shows that grid or goes straight to GenerateInsideFiles,
 * which fills pooled entries, sorts them and reveals them through DisplayFiles. The
 * JOURNAUX_FAV_STY subfolder uses its own horizontal prefab, pool and grid. GoBackToMainFolder
 * resets the entries and returns to the grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	public class FFolderPrefab : FContentPrefab<PrgFolder>
	{
		[SerializeField] public GameObject filesGrid;
		[SerializeField] public GameObject filesGridH;
		
		[SerializeField] public SpawnedFolderFile filePrefab = default;
		[SerializeField] public SpawnedFolderFile filePrefabHorizontal = default;

		
		/// <summary>
		/// Index of the next entry AppearFile will reveal; DisplayFiles resets it to 0.
		/// </summary>
		public int indexAppear = 0;
		public int indexInList = 0;
		
		/// <summary>
		/// Both pools are reused: an entry with an empty onClickTarget counts as free and is taken
		/// before a new clone is made.
		/// </summary>
		public List<SpawnedFolderFile> listeSpawnedFiles = new List<SpawnedFolderFile>();
		public List<SpawnedFolderFile> listeSpawnedFilesHorizontal = new List<SpawnedFolderFile>();
		/// <summary>
		/// Pre-placed subfolder slots, filled in order; any slot beyond the detected types is
		/// hidden.
		/// </summary>
		public List<DesktopFolder> listeSpawnedSubFolder = new List<DesktopFolder>();

		public GameObject fileStructure,folderStructure;
		public CanvasGroup foldersCanvasGroup;
		public RectTransform foldersScaler;

        private Coroutine AppearFileCC = null;
        public GameObject horizontalFilesMask;
		public ScrollRect filesScroll;
		public GameObject backButton;

		/// <summary>
		/// Distinct subfolder types in first-seen order. hasMoreThanOneFolder then decides whether
		/// the grid and the back button are used.
		/// </summary>
		public List<SubFolderType> detectedSubFolders = new List<SubFolderType>();
		public bool hasMoreThanOneFolder = false;

		public override void PostInit(ProgramsF f)
		{
			base.PostInit(f);
			
			filePrefab.gameObject.SetActive(false);
			filePrefabHorizontal.gameObject.SetActive(false);

			// Falls back to the ScrollRect on fileStructure when none was assigned.
			if (filesScroll == null && fileStructure != null)
			{
				filesScroll = fileStructure.GetComponent<ScrollRect>();
			}
		}

		/// <summary>
		/// Aligns ScrollRect.content to whichever content root should receive spawned files for the current layout.
		/// Keeps that single content pane at the top before files are displayed again.
		/// </summary>
		private void SyncScrollContent()
		{
			if (filesScroll == null)
				return;

			GameObject targetContent = UsesHorizontalPrefabs() ? filesGridH : filesGrid;
			if (targetContent == null)
				return;

			filesScroll.content = targetContent.GetComponent<RectTransform>();
			filesScroll.verticalNormalizedPosition = 1;
		}
		
		
		[UsedImplicitly]
		public string GetFolderType()
		{
			// Returns "noType" when no logic is linked yet.
			if (logicAction == null)
				return "noType";

			return logicAction.folderType.ToString();
		}

		public void GenerateFolders()
		{
			Debug.Log("GenerateFolders for folderType " + logicAction.folderType.ToString());
			// A NULL folder type returns before the clear, so detectedSubFolders keeps its
			// previous contents.
			if (logicAction.folderType == FolderType.NULL)
			{
				hasMoreThanOneFolder = false;
				return;
			}
			detectedSubFolders.Clear();

			// find out which subfolders are represented
			try
			{
				// Where runs lazily while the list grows, so each type is added once. If the
				// lookup returns null, ?. makes the foreach throw, and the catch reports the
				// error.
				foreach (var f in DesktopFolderDB.GetFilesByFolderType(logicAction.folderType, SubFolderType.NULL, true)?.Where(f=>!detectedSubFolders.Contains(f.subFolderType)))
				{
					detectedSubFolders.Add(f.subFolderType);
				}
			}
			catch (Exception e)
			{
				MSG.AffCriticalInfo("error generating folder " + logicAction.folderType.ToString() + " " + e, null, true);
			}

			hasMoreThanOneFolder = detectedSubFolders.Count > 1;

			// With no subfolder selected, the grid is forced even for a single type, except for
			// the two KADOK folder types. For example, one detected type and no selection shows a
			// grid with one slot.
			if (logicAction.selectedSubFolderType == SubFolderType.NULL && logicAction.folderType != FolderType.KADOK_FM && logicAction.folderType!=FolderType.KADOK_WEBSITE)
			{
				hasMoreThanOneFolder = true;
			}

			if (hasMoreThanOneFolder)
			{
				int subIndex = 0;
				foreach (var subFolder in listeSpawnedSubFolder)
				{
					if (subIndex < detectedSubFolders.Count)
					{
						Debug.Log("detectedSubFolders[a]: " + detectedSubFolders[subIndex].ToString());
						// show the correct index in the correct spawnedSlot, respecting the arrangement
						var s = detectedSubFolders[subIndex];
						subFolder.Setup(logicAction.folderType, detectedSubFolders[subIndex], () =>
						{
							GenerateInsideFiles(s,subFolder.folderType,false);
						});
					}
					else
						subFolder.Hide();

					subIndex++;
				}
			}
			else
			{
				foreach (var subFolder in listeSpawnedSubFolder)
				{
					subFolder.Hide();
				}
			}
			
		}
		
		public override void OnOpenStarted(bool direct)
		{
			GenerateFolders();
			Debug.Log("hasMoreThanOneFolder " + hasMoreThanOneFolder.ToString());
			// A selected subfolder or a single-type folder goes straight to the file list;
			// otherwise the grid is shown.
			if (logicAction.selectedSubFolderType != SubFolderType.NULL || !hasMoreThanOneFolder)
			{
				// Defaults the selection to the first detected type.
				if (logicAction.selectedSubFolderType == SubFolderType.NULL && detectedSubFolders.Count > 0)
				{
					// we most likely don't have an NULL SubFolderType but it's not inconceivable...
					logicAction.selectedSubFolderType = detectedSubFolders[0];
				}

				if (!hasMoreThanOneFolder)
				{
					filesGridH.SetActive(UsesHorizontalPrefabs());
					filesGrid.SetActive(!UsesHorizontalPrefabs());
				}

					GenerateInsideFiles(logicAction.selectedSubFolderType,logicAction.folderType,direct);

			}
			else
			{
				ShowFolderStructure(direct);
			}
		}

		public void ShowFolderStructure(bool direct)
		{
			// The sound plays only when the grid was not already visible.
			if(!folderStructure.activeSelf)
				PlayOneShot(Singleton<BanqueSonore>.Instance.data.folderDataShow);
			
			Debug.Log("FFOLDER/ ShowFolderStructure direct = " + direct.ToString());
			filesGridH.SetActive(false);
			filesGrid.SetActive(false);
			
			// Killing the tweens stops an unfinished hide, whose OnComplete would otherwise
			// deactivate folderStructure after it is shown.
			foldersCanvasGroup.DOKill();
			foldersScaler.DOKill();
				
			fileStructure.SetActive(false);
			folderStructure.SetActive(true);
			if (direct)
			{
				foldersCanvasGroup.alpha = 1.0f;
				foldersScaler.GetComponent<RectTransform>().localScale = Vector3.one;
			}
			else
			{

				foldersCanvasGroup.alpha = 0.0f;
				foldersCanvasGroup.DOFade(1, 0.4f);

				// Starts at 1.3× scale and shrinks to 1 while fading in over 0.4 s.
				foldersScaler.GetComponent<RectTransform>().localScale = Vector3.one * 1.3f;
				foldersScaler.GetComponent<RectTransform>().DOScale(1, 0.4f);
				
			}
		}

		private void HideFolderStructure(bool direct)
		{
			if(folderStructure.activeSelf)
				PlayOneShot(Singleton<BanqueSonore>.Instance.data.folderDataHide);
			
			Debug.Log("FFOLDER/ HideFolderStructure direct = " + direct.ToString());
			
			filesGridH.SetActive(UsesHorizontalPrefabs());
			filesGrid.SetActive(!UsesHorizontalPrefabs());
			
			foldersCanvasGroup.DOKill();
			foldersScaler.DOKill();
			
			// Instant when direct or already hidden. Otherwise it fades after a 0.05 s delay and
			// scales up to 1.3, deactivating only when the scale tween completes.
			if (direct || !folderStructure.activeSelf)
			{
				folderStructure.SetActive(false);
				foldersCanvasGroup.alpha = 0.0f;
				foldersScaler.GetComponent<RectTransform>().localScale = Vector3.one * 1.3f;
			}
			else
			{
				foldersCanvasGroup.DOFade(0, 0.35f).SetDelay(0.05f);

				foldersScaler.GetComponent<RectTransform>().DOScale(1.3f, 0.3f)
					.OnComplete(() => { folderStructure.SetActive(false); });
			}
		}
		
		[UsedImplicitly]
		public void GoBackToMainFolder(bool direct)
		{
			// Going back is only valid when the grid exists; otherwise a critical message is
			// logged.
			if (hasMoreThanOneFolder)
			{
				foreach (var f in listeSpawnedFiles)
				{
					f.RAZ();
				}
				foreach (var f in listeSpawnedFilesHorizontal)
				{
					f.RAZ();
				}

				logicAction.selectedSubFolderType = SubFolderType.NULL;
				ShowFolderStructure(direct);
			}
			else
				MSG.AffCriticalInfo("shouldn't be able to go back to mainFolder since it's a oneFolder-only structure",null,true);
		}
		
		public void GenerateInsideFiles(SubFolderType _subFolderType, FolderType _foldertype,bool direct)
		{

			// Set first because UsesHorizontalPrefabs, which HideFolderStructure and
			// SyncScrollContent read, depends on this selection.
			logicAction.selectedSubFolderType = _subFolderType;
			
			// A NULL subfolder leaves the grid as it is.
			if (_subFolderType != SubFolderType.NULL)
				HideFolderStructure(direct);
			
			fileStructure.SetActive(true);
			SyncScrollContent();
			Debug.Log("FFOLDER/ GenerateInsideFiles " + _subFolderType.ToString());
			var folderFileREFList = DesktopFolderDB.GetFilesByFolderType(logicAction.folderType, _subFolderType, false);

			// Entries in both pools are reset before refilling, so files from the previous
			// subfolder do not linger.
			foreach (var f in listeSpawnedFiles)
			{
				f.RAZ();
			}
			foreach (var f in listeSpawnedFilesHorizontal)
			{
				f.RAZ();
			}

			if (folderFileREFList != null)
			{
				foreach (var folderFileREF in folderFileREFList)
				{
					if (folderFileREF == null)
					{
						MSG.AffCriticalInfo("Found NULL folderFileRef in SubFolderType: "+_subFolderType.ToString(),null,true);
						continue;
					}
					SpawnedFolderFile file;
					
					if(UsesHorizontalPrefabs())
					{
						file = listeSpawnedFilesHorizontal.FirstOrDefault( x => x.onClickTarget == "");
                    
						if (file == null)
						{
							// Clones go under the prefab's parent; PostInit keeps the prefab
							// itself inactive as a template.
							file = Instantiate(filePrefabHorizontal, filePrefabHorizontal.transform.parent.transform).GetComponent<SpawnedFolderFile>();
							listeSpawnedFilesHorizontal.Add(file);
						}
						horizontalFilesMask.transform.SetAsLastSibling();
					}
					else
					{
						file = listeSpawnedFiles.FirstOrDefault( x => x.onClickTarget == "");
                    
						if (file == null)
						{
							file = Instantiate(filePrefab, filePrefab.transform.parent.transform).GetComponent<SpawnedFolderFile>();
							listeSpawnedFiles.Add(file);
						}
					}
                
					file.Setup(folderFileREF.nom,folderFileREF, _foldertype);
				}
			}
			
			// Sorts the pools by GameObject name and makes the sibling order match.
			ReorderFile();

			// Hidden here; UpdateBase shows it again only when there is a grid to go back to.
			backButton.SetActive(false);
			
			// A window that is still opening is displayed later through OnOpenFinished.
			if (logicAction.IsOpen())
			{
				UpdateBase(direct);
			}
			
		}
		
		private bool UsesHorizontalPrefabs() => logicAction.selectedSubFolderType == SubFolderType.JOURNAUX_FAV_STY;
		
		public override void OnOpenFinished(bool direct)
		{
			UpdateBase(direct);
		}
		
		public void UpdateBase(bool direct)
		{
			DisplayFiles(direct);
			
			backButton.SetActive(hasMoreThanOneFolder);
		}


		public void ReorderFile()
		{
			listeSpawnedFiles = listeSpawnedFiles.OrderBy(o => o.name).ToList();
			listeSpawnedFilesHorizontal = listeSpawnedFilesHorizontal.OrderBy(o => o.name).ToList();
			
            foreach(SpawnedFolderFile fdr in listeSpawnedFiles)
            {
                fdr.transform.SetAsLastSibling();
			}
			
            foreach(SpawnedFolderFile fdr in listeSpawnedFilesHorizontal)
            {
                fdr.transform.SetAsLastSibling();
			}
			
			// The mask is kept after every entry in sibling order.
			horizontalFilesMask.transform.SetAsLastSibling();
		}
		
		public void DisplayFiles(bool direct)
		{
			if (!fileStructure.activeSelf)
				return;
			Debug.Log("FFOLDER/ DisplayFiles");
			// Stops any earlier reveal so that two coroutines never advance indexAppear together.
			if (AppearFileCC != null) StopCoroutine(AppearFileCC);
			indexAppear = 0;
			float delayBetweenEachAppear = 0.2f;

			// Only entries in use are revealed; the horizontal list replaces this one for the
			// horizontal layout.
			SpawnedFolderFile[] newList = listeSpawnedFiles.Where( f=> f.onClickTarget != "").ToArray();
			if (UsesHorizontalPrefabs())
			{
				newList = listeSpawnedFilesHorizontal.Where( f=> f.onClickTarget != "").ToArray();
			}
			
			if (direct)
			{
				foreach (var f in newList)
				{
					f.Appear(true);
				}
			}
			else
			{
				AppearFileCC = StartCoroutine(AppearFile(delayBetweenEachAppear,newList));
			}
		}
		
		public IEnumerator AppearFile(float delay, SpawnedFolderFile[]newList)
		{
			// Each reveal waits one delay first, so three files appear at about 0.2, 0.4 and 0.6
			// s. A restart ends the coroutine early.
			while(indexAppear < newList.Length)
			{
				yield return new WaitForSeconds(delay);
				if (RAZ.isRestarting)
					yield break;
				if (indexAppear >= newList.Length)
				{
					if (AppearFileCC != null) StopCoroutine(AppearFileCC);
				}
				else
				{
					PlayOneShot(Singleton<BanqueSonore>.Instance.data.folderFileShow);
					newList[indexAppear].Appear(false);
					indexAppear++;
				}
				
			}
		}
		
		
	}
}
