/*
 * Drives a diary-writing window: when an entry is set, the player must type its date into day,
 * month and year fields before writing can start. Keys reach the fields through
 * OnKeyboardShortcuts. AddChar fills the fields in order and confirms once all are full, and
 * OnConfirmInput checks them against the entry's date, hiding the date window after a fill
 * animation. The date window's animation-complete event then shows a click-to-write prompt that
 * starts DiaryWritingSequence; OnDiaryExitEnd later opens the save window, and saving adds the
 * entry's file to the diary folder and closes. diaryToWrite is the shared state: null means not
 * writing.
 */
using System;
using System.Collections.Generic;
using IFSCL.Database;
using IFSCL.Cutscenes;
using IFSCL.RealWorld;

using TMPro;
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

using IFSCL.UI;

using UnityEngine.SceneManagement;

namespace IFSCL.Programs {
	public class FDiaryTextWriterPrefab : FContentPrefab <PrgDiaryTextWriter>, IKeys {

		/// <summary>
		/// The fields are filled strictly in the order day, month, year, and AddChar and RemoveChar
		/// rely on an earlier field being full before a later one holds any character.
		/// </summary>
		public DiaryDateInput dayField;
		public DiaryDateInput monthField;
		public DiaryDateInput yearField;

		public TextMeshProUGUI contentTXT;
		public TextMeshProUGUI askToCompleteTXT;

		public GameObject askToCompleteFdb;

		public MiniWindow miniWindowDate;
		public MiniWindow miniWindowSave;
		public GameObject blur;

		/// <summary>
		/// Non-null while an entry is being written; PostInit, the open callbacks and UpdateAskTXT
		/// branch on it, and saving or RazFromRestart set it back to null.
		/// </summary>
		public TextDiaryFile diaryToWrite = null;

		/// <summary>
		/// Progress fill, reset to empty and tweened to full before the date window hides after a
		/// correct date.
		/// </summary>
		public Image dateFill;

		public int totalLetters = 0;

		public GameObject clickToWrite;

		public JournalCaret journalCaret;

		public override void PostInit (ProgramsF f) {
			base.PostInit (f);

			//block input at start as we are invisible
			dayField.blocker.SetActive (true);
			monthField.blocker.SetActive (true);
			yearField.blocker.SetActive (true);

			journalCaret.gameObject.SetActive (false);

			//set invisible
			askToCompleteFdb.SetActive (false);
			clickToWrite.SetActive (false);
			blur.SetActive (true);

			// RectMask2D clips the window's child graphics to its rect.
			gameObject.AddComponent<RectMask2D> ();

			miniWindowDate.SetAudio (logicAction.audioSourceFenetre);
			miniWindowSave.SetAudio (logicAction.audioSourceFenetre);

			// When the date window reports its animation complete, the click-to-write prompt is
			// shown.
			miniWindowDate.OnAnimCompleteDynamicEvent += OnMiniWindowDate_SlowHideComplete;

			//we are not writing
			if (diaryToWrite == null) {
				// Not writing: both windows hide instantly and the fields and text are emptied.
				miniWindowDate.Hide (true);
				miniWindowSave.Hide (true);
				
				dayField.SetField ("");
				monthField.SetField ("");
				yearField.SetField ("");

				contentTXT.text = "";
			} else { //we ARE writing
				//we display date
				miniWindowDate.Show (true);
				miniWindowSave.Hide (true);
			}
		}

		public override void OnOpenStarted (bool direct) {
			contentTXT.text = "";
			//when in writing, we auto close date input
			if (diaryToWrite) {
				// The date window hides instantly here and OnOpenFinished shows it again with
				// empty fields, so a reopened writer always restarts at date entry.
				HideDateInput (true, false);
			}

		}

		public override void OnOpenFinished (bool direct) {
			//when writing we display date input
			if (diaryToWrite != null) {
				DisplayDateInput();
			}
		}

		/// <summary>
		/// Paired with OnKillKeyboardFocus: removing the blockers lets the fields take input, and
		/// the caret and prompt show only while focused.
		/// </summary>
		public void OnGiveKeyboardFocus () {
			//make all text field grab focus
			dayField.blocker.SetActive (false);
			monthField.blocker.SetActive (false);
			yearField.blocker.SetActive (false);

			journalCaret.Display ();

			askToCompleteFdb.SetActive (true);
			UpdateAskTXT ();
		}

		public void UpdateAskTXT () {
			// The prompt asks for the date only while an entry is being written and the date
			// window is still active; otherwise it is blanked.
			if (diaryToWrite != null && miniWindowDate.gameObject.activeSelf) {
				askToCompleteTXT.text = MSG.GetSentence ("askCompleteDate");
			} else {
				askToCompleteTXT.text = "";
			}
		}

		public void OnKillKeyboardFocus () {
			//stop input
			dayField.blocker.SetActive (true);
			monthField.blocker.SetActive (true);
			yearField.blocker.SetActive (true);

			journalCaret.gameObject.SetActive (false);

			askToCompleteFdb.SetActive (false);
		}

		public void DisplayDateInput (bool direct = false) {
			Debug.Log ("DisplayDateInput " + osTarget);

			// Resets the fill, fields and prompt so each display starts from an empty date.
			dateFill.fillAmount = 0f;

			dayField.SetField ("");
			monthField.SetField ("");
			yearField.SetField ("");

			clickToWrite.SetActive (false);

			miniWindowSave.Hide (true);

			miniWindowDate.Show (direct);

			blur.SetActive (true);
		}

		public void HideDateInput (bool direct = false, bool fromCompletion = false) {
			Debug.Log ("HideDateInput " + osTarget);

			//we hide date
			if (direct) {
				// A direct hide happens at once; otherwise the fill runs from 0 to 1 over one
				// second after a 0.1 s delay, and the window hides when it completes.
				miniWindowDate.Hide (direct, fromCompletion);
			} else {
				dateFill.fillAmount = 0f;
				dateFill.DOFillAmount (1, 1).SetDelay (0.1f).OnComplete (() => {	//after fill is full
					miniWindowDate.Hide (direct, fromCompletion);
				});
			}
		}

		public void OnMiniWindowDate_SlowHideComplete () {
			clickToWrite.SetActive (true);
		}

		//when no text written
		public void OnClickToWrite () {
			// Clicks are ignored while the window isn't open or a restart is under way.
			if (!logicAction.IsOpen (true) || RAZ.isRestarting) {
				return;
			}

			contentTXT.text = "";
			blur.SetActive (false);

			UpdateAskTXT ();

			IFSCL.RealWorld.DiaryWritingSequence.CallInstance (diaryToWrite, osTarget);

			clickToWrite.SetActive (false);
		}

		public void OnKeyboardShortcuts () {
			// The save window takes precedence: Return saves and Delete or Backspace dismisses it.
			// Only when it is inactive do keys reach the date fields, and then only the first
			// character of this frame's input string is added, provided that string is in
			// VarG.desiredStringKeys.
			if (miniWindowSave.gameObject.activeSelf) {
				if (Input.GetKeyDown (KeyCode.Return)) {
					OnClickOnSave ();
				} else if (Input.GetKeyDown (KeyCode.Delete) || Input.GetKeyDown (KeyCode.Backspace)) {
					miniWindowSave.Hide (false);
				}
			} else if (miniWindowDate.gameObject.activeSelf) {
				if (Input.GetKeyDown (KeyCode.Delete) || Input.GetKeyDown (KeyCode.Backspace)) {
					RemoveChar ();
				} else if (Input.inputString != "" && VarG.desiredStringKeys.Contains (Input.inputString)) {
					AddChar (Input.inputString.ToCharArray () [0]);
				}
			}
		}

		public void OnClickOnSave () {
			// Both checks stop with a critical message before anything is saved.
			if (DesktopFolderDB.folderDiaryJ == null) {
				MSG.AffCriticalInfo ("DesktopFolderDB.folderDiaryJ IS NULL");
				return;
			}
			if (diaryToWrite == null) {
				MSG.AffCriticalInfo ("diaryToWrite IS NULL");
				return;
			}

			DesktopFolderDB.folderDiaryJ.AddFile (diaryToWrite.GetFileRef ());
			// Clearing the entry makes the next open behave as not writing.
			diaryToWrite = null;

			PrgDiaryTextWriter.OnSaveComplete ();

			logicAction.CloseWin (false);
		}

		public int GetTotalChars () {
			return yearField.GetTotalChars () + monthField.GetTotalChars () + dayField.GetTotalChars ();
		}

		public int GetMaxChars () {
			return yearField.maxCharacters + monthField.maxCharacters + dayField.maxCharacters;
		}

		public DiaryDateInput GetCurrentField () {
			// Picks the field by the combined count: say day and month hold 2 and 3, then a total
			// of 1 gives day, 4 gives month and 6 gives year; null comes only if year holds more
			// than its maximum.
			if (GetTotalChars () < dayField.maxCharacters) {
				return dayField;
			} else if (monthField.GetTotalChars () <= monthField.maxCharacters && GetTotalChars () < (dayField.maxCharacters + monthField.maxCharacters)) {
				return monthField;
			} else if (yearField.GetTotalChars () <= yearField.maxCharacters) {
				return yearField;
			} else {
				return null;
			}
		}

		public void AddChar (char _char) {
			// Once every field is full, further characters are ignored, so after a failed check
			// the player must delete before retyping.
			if (GetTotalChars() < GetMaxChars ()) {
				// Each field is tested on its own count, so a character goes to the first field
				// not yet full. A digit aimed at the month is refused with a thought bubble and
				// returns before the sound and the auto confirmation.
				if (dayField.GetTotalChars() < dayField.maxCharacters){
					dayField.AddChar (_char);
				} else if (monthField.GetTotalChars() < monthField.maxCharacters) {
					if (Char.IsDigit (_char)) {
						BubbleThoughtManager.Call (BubbleT.THOUGHTS_DATE_CORRECT_DAY);
						return;
					} else {
						monthField.AddChar (_char);
					}
				} else {
					yearField.AddChar (_char);
				}

				PlayOneShot (BanqueSonore.Instance.data.scipioLetterAdd);

				//auto complete
				int tot = GetTotalChars ();
				int maxChar = GetMaxChars ();
				Debug.Log ("GetTotalChars() " + tot);
				Debug.Log ("GetMaxChars() " + maxChar);
				// Confirmation fires once every field is full. With field sizes 2+3+4 = 9, it
				// fires at 9.
				if (tot == maxChar) {
					Debug.Log ("auto confirm");
					OnConfirmInput (dayField.inputField.text, monthField.inputField.text, yearField.inputField.text);
				}
			}
		}

		public void RemoveChar () {
			if (GetTotalChars () > 0) {
				// Chooses the field by cumulative count, which holds because AddChar fills fields
				// in order: with day and month holding 2 and 3, a total of 5 trims the month and 6
				// trims the year.
				if (GetTotalChars () <= dayField.maxCharacters) {
					string t = dayField.inputField.text;
					dayField.inputField.text = t.Remove (t.Length - 1, 1);
					dayField.SetField (dayField.inputField.text);
				} else if (GetTotalChars () <= dayField.maxCharacters + monthField.maxCharacters) {
					string t = monthField.inputField.text;
					monthField.inputField.text = t.Remove (t.Length - 1, 1);
					monthField.SetField (monthField.inputField.text);
				} else {
					string t = yearField.inputField.text;
					yearField.inputField.text = t.Remove (t.Length - 1, 1);
					yearField.SetField (yearField.inputField.text);
				}

				PlayOneShot (BanqueSonore.Instance.data.scipioLetterRemove);
			}
		}

		public void OnConfirmInput (string _dayField, string _monthField, string _yearField) {
			// Assumes diaryToWrite is set. "07" parses to 7, so a leading zero still matches day
			// 7.
			int dayIf = 0;
			Int32.TryParse (_dayField, out dayIf);
			//check day
			if (dayIf != diaryToWrite.GetDay ()) {
				BubbleThoughtManager.Call (BubbleT.THOUGHTS_DATE_INCORRECT);
				return;
			}

			//check month
			string monthExpected = TextDiaryFile.GetMonthFirstThreeLetters (diaryToWrite.GetDate ().Month).Substring (0, 3);
			if (!String.Equals (_monthField, monthExpected, StringComparison.OrdinalIgnoreCase)) {
				BubbleThoughtManager.Call (BubbleT.THOUGHTS_DATE_INCORRECT);
				return;
			}

			//year
			int yearInt = diaryToWrite.GetYear ();
			// The year is compared as text, so it must equal GetYear().ToString(); a year of 1994
			// needs "1994".
			if (!String.Equals (_yearField, yearInt.ToString (), StringComparison.OrdinalIgnoreCase)) {
				BubbleThoughtManager.Call (BubbleT.THOUGHTS_DATE_INCORRECT);
				return;
			}

			//everything is fine, switch to writing
			HideDateInput (false, true);
		}

		public void RazFromRestart () {
			Debug.Log ("set diary null");
			diaryToWrite = null;
		}

		public void SetNewTextToWrite (TextDiaryFile _diaryFile) {
			Debug.Log ("set diary " + _diaryFile);
			// Only stores the entry; the window's open callbacks then start date entry.
			diaryToWrite = _diaryFile;
		}

		public void FillDay () {
			if (diaryToWrite == null) {
				MSG.AffCriticalInfo ("diaryToWrite is NULL");
				return;
			}

			// Content starts with the entry's long date in the current culture, then each
			// translated paragraph after a blank line; the date prompt is then hidden.
			contentTXT.text = diaryToWrite.GetDate ().ToLongDateString ();

			for (int p = 0; p < diaryToWrite.GetTotalParagraphes (); p++) {
				contentTXT.text += "\n\n" + diaryToWrite.GetParagraphTranslated (p);
			}

			askToCompleteFdb.SetActive (false);
		}

		public void OnDiaryExitEnd () {
			//display filename & save & close
			miniWindowSave.Show (false);
			PrgDiaryTextWriter.OnOpenSaveWindow ();
		}

	}
}
