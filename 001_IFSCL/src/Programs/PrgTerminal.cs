/*
 * Runs the in-game command terminal window. It reads typed commands, rewrites them into a standard
 * form and passes them to the classic command parser, then to the other parser if the first
 * rejects them. It also manages the input field, command history recall, keyboard focus and the
 * energy display. A static hook set up after scene load assigns bridge delegates that find the
 * terminal for a given OS, so other systems can reach it without holding a reference. F-keys reach
 * ProcessCommand through CallFShortcut and the Enter key through CallEnter. When the
 * terminalStatus story constant is on, ProcessCommand does nothing and the input animates hidden.
 */
using IFSCL.Save;
using System;
using System.Collections.Generic;
using DG.Tweening;
using IFSCL.RealWorld;
using IFSCL.UI;
using IFSCL.VirtualWorld;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

using IFSCL.Database;
using static IFSCL.MSG;
using static IFSCL.VarG;
using static IFSCL.VirtualWorld.Replika;
using static IFSCL.Programs.FenlerenCore;
using static IFSCL.Programs.ProgramsF;
using static IFSCL.BanqueSonore;
using Random = UnityEngine.Random;

namespace IFSCL.Programs
{
	public class PrgTerminal : ProgramsF<FTerminalPrefab>
	{
		/// <summary>
		/// Day of year last shown in the info text. UpdateTimers compares it with the current day
		/// to decide whether to refresh. A day of year is never -1, so the first check on an open
		/// window always refreshes.
		/// </summary>
		public int latestDayDisplayed = -1;

		/// <summary>
		/// Runs once after the first scene loads. Each lambda looks up the terminal instance when
		/// it is invoked, not when it is registered.
		/// </summary>
		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
		static void RegisterProgramsBridge()
		{
			ProgramsBridge.terminalOnPauseEnabledSC = () =>
			{
				GetAByOS<PrgTerminal>(OSTarget.Windows, false).OnPauseEnabled();
			};
			ProgramsBridge.terminalOnPauseDisabledSC = () =>
			{
				GetAByOS<PrgTerminal>(OSTarget.Windows, false).OnPauseDisabled();
			};
			ProgramsBridge.terminalExistsForOs = _os => GetAByOS<PrgTerminal>(_os, false) != null;
			ProgramsBridge.terminalAddHistory = (_os, _txt) =>
				GetAByOS<PrgTerminal>(_os, false).graph.AddHistory(_txt);
			ProgramsBridge.terminalOnDNAchanged = () => OnDNAchanged();
			ProgramsBridge.terminalOnLoginChangedIfInstalled = _os =>
			{
				// Only the login delegate checks that the terminal is installed for that OS. The
				// other delegates here call straight into the instance they look up.
				if (CheckInstall<PrgTerminal>(_os))
				{
					GetAByOS<PrgTerminal>(_os, false).OnLoginChanged();
				}
			};
			ProgramsBridge.terminalExecuteOrCloseSC = () => GetA_SC<PrgTerminal>(false).ExecuteOrClose();
			ProgramsBridge.terminalCallFShortcutSC = _cmd => GetA_SC<PrgTerminal>(false).CallFShortcut(_cmd);
			ProgramsBridge.terminalScUpdateEnergyDisplay = () => GetA_SC<PrgTerminal>(false).UpdateEnergyDisplay();
			// Sends the story-constant refresh to all five OS terminals, open or not.
			// OnStoryConstantChanged itself does nothing for a closed window.
			ProgramsBridge.terminalOnStoryConstantChangedAllOs = () =>
			{
				OSTarget[] terminalTargets = {
					OSTarget.Windows, OSTarget.Linux, OSTarget.Mac, OSTarget.Other, OSTarget.Snow
				};
				foreach (OSTarget t in terminalTargets)
				{
					GetAByOS<PrgTerminal>(t, false).OnStoryConstantChanged();
				}
			};
		}

		public override void UpdateTimers()
		{
			// Refreshes the info text only while the window is open and the in-game day of year
			// differs from latestDayDisplayed, for example after the game clock passes midnight.
			if (IsOpen(false) && latestDayDisplayed != TimeManager.ABSTRACT_TIME.dateTime.DayOfYear)
			{
				graph.UpdateInfoText();
			}
		}
		public void OnLoginChanged()
		{
			graph.UpdateInfoText();
		}
		public override void OnOpenCall()
		{
			OnKillKeyboardFocus(KillKeyboardFocusOrigin.basic);
		}

		/// <summary>
		/// Clears the input and refreshes the energy and info text. It then applies the current
		/// terminalStatus so the input shows or hides as the window opens.
		/// </summary>
		public override void OnOpenStarted(bool direct)
		{
			graph.SetInputFieldText("");
			UpdateEnergyDisplay();
			// Moving the caret object to the last sibling makes it draw after the other children.
			// If the object is not found, this step is skipped.
			RectTransform caret = (RectTransform) graph.transform.Find("commandes Input Caret");
			if (caret != null)
			{
				caret.SetAsLastSibling();
			}
			graph.UpdateInfoText();
			OnStoryConstantChanged();
		}

		/// <summary>
		/// A Fenleren reset does the same as a restart: it clears all history.
		/// </summary>
		public override void Raz_FromFenleren()
		{
			Raz_FromRestart();
		}

		public override void Raz_FromRestart()
		{
			graph.ClearAllHistory();
		}

		/// <summary>
		/// A set terminalStatus hides the input, and an unset one shows it. When IsOpen() holds,
		/// the animations start at normalized time 0. When only IsOpen(false) holds, they play at
		/// normalized time 1 and land on their final frame.
		/// </summary>
		public override void OnStoryConstantChanged()
		{
			if (IsOpen())
			{
				if (Database.StoryConstantList.GetREF(StoryConstantType.terminalStatus).IsOn())
				{
					graph.GetComponent<Animator>().Play("terminalInputHideIdle", 0, 0);
				}
				else
				{
					Debug.Log("Should terminal");
					graph.GetComponent<Animator>().SetBool("ShowInput", true);
					graph.GetComponent<Animator>().Play("terminalInputShow", 0, 0);
				}
			}
			else if (IsOpen(false))
			{
				if (Database.StoryConstantList.GetREF(StoryConstantType.terminalStatus).IsOn())
				{
					graph.GetComponent<Animator>().Play("terminalInputHideIdle", 0, 1);
				}
				else
				{
					graph.GetComponent<Animator>().SetBool("ShowInput", true);
					graph.GetComponent<Animator>().Play("terminalInputShow", 0, 1);
				}
			}
		}

		public override void OnOpenFinished(bool direct)
		{
			graph.CheckInputField();
		}
		public override void OnCloseStarted(bool direct = false)
		{
			graph.CheckInputField();
		}
		public void OpenSystemInfo()
		{
			ASF_PlayOneShot(Sons.terminalButton);
			PopupManager.DisplayFutureOnlyPopup();
		}
		public void OpenEnergie()
		{
			ASF_PlayOneShot(Sons.terminalButton);
			if (GetAByClosestOS<PrgEnergyStat>().CanExecute())
			{
				GetAByClosestOS<PrgEnergyStat>().Execution();
			}
		}
		public void OpenAdn()
		{
			ASF_PlayOneShot(Sons.terminalButton);
			if (GetAByClosestOS<PrgTransition>().CanExecute())
			{
				GetAByClosestOS<PrgTransition>().Execution();
			}
		}	
		public void UpdateEnergyDisplay()
		{
			// Energy consumption is stamped for end-game stats on every call, even while the
			// window is closed. The label is rebuilt only while open, from the localized word and
			// the provider's current rate.
			EndGameStats.PrepareStampEnergyConsumption();
			if (IsOpen(false))
			{
				graph.OnEnergyChange();
				graph.energieTXT.text = "<size=13>" + MSG.GetWord("energieRestante") + " : </size>" + Camps.jeremie.energyProvider.tauxACTUEL.ToString();
			}
		}
		public override void OnPupitreStatusChanged()
		{
			graph.CheckInputField();
		}
		public override void OnMinimizedComplete()
		{
			graph.CheckInputField();
		}
		public override void OnMaximizedComplete()
		{
			graph.CheckInputField();
		}
		public void CallFShortcut(string a)
		{
			// Runs a stored command only when the game is not paused, no Windows reboot is running
			// and Fenleren is not fading. An empty command string does nothing.
			if (!modePause && !GetAByOS<PrgReboot>(OSTarget.Windows, false).IsRunning() &&
				!FenlerenCore.instance.IsInFadings() && a != "")
			{
				ProcessCommand(a);
			}
		}
		public void OnPauseEnabled()
		{
			if (IsOpen(false))
			{
				graph.SaveCurrentInputField();
			}
		}
		public void OnPauseDisabled()
		{
			if (IsOpen(false))
			{
				graph.LoadCurrentInputField();
			}
		}
		public override void OnKillKeyboardFocus(KillKeyboardFocusOrigin origin)
		{
			Debug.Log("OnKillKeyboardFocusTERMINAL " + origin.ToString());
			graph.SetInputFieldReadOnly(true);
			// The unfocus panel is shown only when focus loss has the basic origin and a console
			// is in use. The field is read-only in every case.
			if (Pupitre.GetCurrentlyUsed() != null && origin == KillKeyboardFocusOrigin.basic)
			{
				graph.unfocusPanel.SetActive(true);
			}
			graph.CheckInputField();
			base.OnKillKeyboardFocus(origin);
		}
		public override void OnGiveKeyboardFocus()
		{
			graph.SetInputFieldReadOnly(false);
			graph.unfocusPanel.SetActive(false);
			graph.SelectInputField();
			graph.CheckInputField();
			base.OnGiveKeyboardFocus();
		}
		public override void UnHideFocusBlocker()
		{
			graph.unfocusPanel.SetActive(false);
		}
		public override void KeepKeyboardFocus()
		{
			// Reruns the full give-focus sequence only if the input field has lost focus.
			if (!graph.IsInputFieldFocused())
			{
				OnGiveKeyboardFocus();
			}
		}
		public void AffErreur()
		{
			PrintWord("commandFalse", MSGcolor.Red);
		}
		public bool SystemReCheck(string s)
		{
			return false;
		}
		public override void OnKeyboardShortcuts()
		{			
			// The order here matters. A minimized window ignores keys, and an open shortcut setter
			// takes all keys for itself. F4 to F12 are read only while the main PC's interface
			// camera is in use, and before the terminalStatus gate. ProcessCommand repeats that
			// gate for them.
			if (IsMinimized())
			{
				return;
			}
			if (IsOpen() && graph.shortcutSetterContainer.IsDisplayed())
			{
				graph.shortcutSetterContainer.OnKeyboardShortcuts();
				return;
			}
			graph.OnKeyboardShortcuts();
			if (Pupitre.IsUsingInterfaceCam(PupitreType.MainPC))
			{
				if (Input.GetKeyDown(KeyCode.F4))
				{
					CallFShortcut(VarG.fkeys.F4command);
				}
				if (Input.GetKeyDown(KeyCode.F5))
				{
					CallFShortcut(VarG.fkeys.F5command);
				}
				if (Input.GetKeyDown(KeyCode.F6))
				{
					CallFShortcut(VarG.fkeys.F6command);
				}
				if (Input.GetKeyDown(KeyCode.F7))
				{
					CallFShortcut(VarG.fkeys.F7command);
				}
				if (Input.GetKeyDown(KeyCode.F8))
				{
					CallFShortcut(VarG.fkeys.F8command);
				}
				if (Input.GetKeyDown(KeyCode.F9))
				{
					CallFShortcut(VarG.fkeys.F9command);
				}
				if (Input.GetKeyDown(KeyCode.F10))
				{
					CallFShortcut(VarG.fkeys.F10command);
				}
				if (Input.GetKeyDown(KeyCode.F11))
				{
					CallFShortcut(VarG.fkeys.F11command);
				}
				if (Input.GetKeyDown(KeyCode.F12))
				{
					CallFShortcut(VarG.fkeys.F12command);
				}
			}
			if (Database.StoryConstantList.GetREF(StoryConstantType.terminalStatus).IsOn()) return;
			if (IsOpen())
			{
				// dernieresCommandes is indexed by niveauCmd. Up raises the index to at most
				// Count-1, and Down lowers it to at least 0. Down steps only when the field is not
				// empty, so pressing Down on an empty field shows the current entry. Example with
				// 3 entries and niveauCmd at 0: Up shows entry 1, Up again shows entry 2, and a
				// third Up stays on entry 2.
				if (graph.dernieresCommandes.Count >= 1)
				{
					if (Input.GetKeyDown(KeyCode.DownArrow))
					{
						if (graph.niveauCmd > 0 && graph.GetInputFieldText() != "")
							graph.niveauCmd -= 1;
						graph.SetInputFieldText(graph.dernieresCommandes[graph.niveauCmd]);
						// These two calls put the caret after the recalled text.
						graph.inputField.MoveTextEnd(false);
						graph.inputField.caretPosition = graph.inputField.text.Length;
					}
					if (Input.GetKeyDown(KeyCode.UpArrow))
					{
						if (graph.niveauCmd < graph.dernieresCommandes.Count - 1)
							graph.niveauCmd += 1;
						graph.SetInputFieldText(graph.dernieresCommandes[graph.niveauCmd]);
						graph.inputField.MoveTextEnd(false);
						graph.inputField.caretPosition = graph.inputField.text.Length;
					}
				}

				// This uses GetKey rather than GetKeyDown, so MoveInputFieldNext runs on every
				// frame that Ctrl+A is held.
				if ((Input.GetKey(KeyCode.LeftControl) && !Input.GetKey(KeyCode.AltGr) &&
				     Input.GetKey(KeyCode.A)))
				{
					graph.MoveInputFieldNext();
				}
			}
			if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
			{
				CallEnter();
			}	
		}
		/// <summary>
		/// Updates the DNA indicator on the Windows, Mac and Linux terminals only.
		/// </summary>
		public static void OnDNAchanged()
		{
			GetAByOS<PrgTerminal>(OSTarget.Windows, false).Private_OnDNAchanged();
			GetAByOS<PrgTerminal>(OSTarget.Mac, false).Private_OnDNAchanged();
			GetAByOS<PrgTerminal>(OSTarget.Linux, false).Private_OnDNAchanged();
		}
		void Private_OnDNAchanged()
		{
			// Acts only while the window is open and the DNA object is active. It plays red while
			// DnaProtocols.oneWith_DnaProblem is set and green otherwise.
			if (IsOpen() && graph.adn.activeInHierarchy)
			{
				if (DnaProtocols.oneWith_DnaProblem)
				{
					graph.adn.GetComponent<Animator>().Play("adnRedAnim");
				}
				else
				{
					graph.adn.GetComponent<Animator>().Play("adnGreenAnim");
				}
			}
		}
		public void CallEnter()
		{
			// The exact type of the focused window must be PrgTerminal, the game must not be
			// paused, and the window must be open. The window's audio source is stopped and
			// cleared before the enter sound plays, and the text is stripped before processing.
			if (FenetreFocusManager.GetCurrent().GetType() == typeof(PrgTerminal) && !modePause && IsOpen())
			{
				string s = graph.GetInputFieldText();
				audioSourceFenetre.Stop();
				audioSourceFenetre.clip = null;
				PlayRandomPitchAudio(Sons.enterKey, 0.06f);
				s = s.StripString();
				ProcessCommand(s);
			}
		}
		public override bool CanCloseOnFenleren()
		{
			return false;
		}
		public void ProcessCommand(string cmd)
		{

			if (Database.StoryConstantList.GetREF(StoryConstantType.terminalStatus).IsOn()) return;
			// ESC characters are removed first. A command made only of ESC characters therefore
			// counts as empty and gets the empty-enter feedback.
			cmd = cmd.Replace("\u001b", "");
			if (cmd == "")
			{
				graph.SetInputFieldText("");
				graph.DoEnterEmptyFeedback();
				return;
			}

			// old keeps the text before the rewrites below, and AfterCommandConfirmed receives
			// this original text.
			var old = cmd;

			if (cmd != "")
			{
				// Drops one trailing ';', '.' or ','. For example, 'help;' becomes 'help', but
				// 'help;;' keeps one ';'.
				if (cmd.Substring(cmd.Length - 1, 1) == ";" || cmd.Substring(cmd.Length - 1, 1) == "." || cmd.Substring(cmd.Length - 1, 1) == ",")
				{
					cmd = cmd.Remove(cmd.Length - 1, 1);
				}
			}
			// With parenthesis mode on, 'a(b)' becomes 'a.b': ')' is deleted and '(' becomes '.'.
			if (SavedSettingsOptions.parenthesisMode.ToBool())
			{
				cmd = cmd.Replace(")", "");
				cmd = cmd.Replace("(", ".");
			}


			// Stack traces are turned off for this one log line, then set back to ScriptOnly.
			Application.SetStackTraceLogType(LogType.Log, StackTraceLogType.None);
			Debug.Log("CMD: "+cmd);
			Application.SetStackTraceLogType(LogType.Log, StackTraceLogType.ScriptOnly);
			// Each alias is replaced anywhere in the text, not only as a whole word. 'floppydisc'
			// and 'floppydisk' are replaced before 'floppy', and 'multiagents' before
			// 'multiagent'. In the other order, 'floppydisc' would become 'fddisc' and
			// 'multiagents' would become 'magents'.
			cmd = cmd.Replace("synqfrom", "syncfrom");
			cmd = cmd.Replace("cederom", "cd");
			cmd = cmd.Replace("virtualcom", "vcom");
			cmd = cmd.Replace("floppydisc", "fd");
			cmd = cmd.Replace("floppydisk", "fd");
			cmd = cmd.Replace("floppy", "fd");
			cmd = cmd.Replace("disquette", "fd");
			cmd = cmd.Replace("skidbladnir", "skid");
			cmd = cmd.Replace("multiagents", "magent");
			cmd = cmd.Replace("multiagent", "magent");
			cmd = cmd.Replace("mastercode", "masterc");
			cmd = cmd.Replace(".mcode", ".macroc");
			cmd = cmd.Replace(".macrocode", ".macroc");
			// Order matters: ".mcode" and ".macrocode" must be rewritten before ".mc", which would
			// otherwise match their first three characters. ".mc" does not match inside the ".macroc"
			// produced above, since its second and third characters are "ma".
			cmd = cmd.Replace(".mc", ".macroc");

			// Tries the classic parser first. CommandsOther is asked only when the classic parser
			// returns false.
			bool correct = CommandsClassic.ClavierCMD(cmd);
			if (!correct)
			{
				correct = CommandsOther.ClavierCMD(cmd);
			}
			if (!correct && SystemReCheck(cmd))
			{
				graph.SetInputFieldText("");
				graph.DoEnterFeedback(false);
				return;
			}
			// With keepCmdInTerminal on, an unknown command stays in the field for editing, plays
			// the unknown-command sound and is not passed to AfterCommandConfirmed. With it off,
			// the field is cleared and the original text is passed on whether or not it was
			// recognized.
			if (SavedSettingsOptions.keepCmdInTerminal.ToBool())
			{
				if (correct)
				{
					graph.SetInputFieldText("");
				}
				else
				{
					PlayDuplicateAudio(Sons.commandUnknown);
				}
				graph.DoEnterFeedback(!correct);
				if (correct)
					graph.AfterCommandConfirmed(old);
			}
			else
			{
				graph.SetInputFieldText("");
				graph.DoEnterFeedback(!correct);
				graph.AfterCommandConfirmed(old);
			}
			

		}
		
		
		/// <summary>
		/// Copies the characters that are not whitespace into a buffer as long as the input, then
		/// builds the result from the first j characters. For example, ' a b ' gives 'ab'. A null
		/// input throws when its Length is read.
		/// </summary>
		public static string RemoveWhitespace(string input)
		{
			int j = 0, inputlen = input.Length;
			char[] newarr = new char[inputlen];

			for (int i = 0; i < inputlen; ++i)
			{
				char tmp = input[i];

				if (!char.IsWhiteSpace(tmp))
				{
					newarr[j] = tmp;
					++j;
				}
			}
			return new String(newarr, 0, j);
		}
		public override void Load_Param_FromSavegame(ProgramsFData data)
		{
			// A null save leaves the history unchanged. Otherwise, the saved history for this
			// terminal's OS, keyed by the enum's int value, replaces the shown text if such an
			// entry exists.
			if (data == null)
			{
				return;
			}
			if (data.terminalHistory.TryGetValue((int) osTarget, out var h))
			{
				graph.history.text = h;
			}
		}
	}
}
