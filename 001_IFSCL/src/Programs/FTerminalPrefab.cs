/*
 * Drives a terminal window's UI: a log where new lines go on top, a command input field, a list of
 * recent commands, two gauge bars and short feedback animations. When a command is confirmed,
 * AfterCommandConfirmed splits it on the separator chosen in the settings ('.' or '(' with ')')
 * and stores up to five parts in the latestCut fields. OnKeyboardShortcuts reads those parts on
 * Tab to rebuild the last command one part at a time. OnTextEdit, OnTextEditEnd and
 * LoadCurrentInputField pass the typed text through saveInputField so that Escape restores it.
 * Focus is only given when CanEnableInput allows it.
 */
using System.Collections.Generic;
using DG.Tweening;
using IFSCL.Database;
using EvdevoTools;
using IFSCL.RealWorld;
using IFSCL.Save;
using static IFSCL.TimeManager;
using TMPro;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    /// <summary>
    /// Le contenu des terminaux de classe (Aelita, william ...), qui contient les logs, l'inputfield etc
    /// </summary>
    public class FTerminalPrefab : FContentPrefab<PrgTerminal>
    {
        #region Variables and const

        /// <summary>
        /// Log text; AddHistory prepends to it, so the newest line is always first.
        /// </summary>
        public TextMeshProUGUI history;
        public TextMeshProUGUI systemInfoTXT;
        public TextMeshProUGUI energieTXT;

        public Image energyChangeFeedback;

        public TMP_InputField inputField;
        public GameObject energie;
        public GameObject adn;
        public Image barre1;
        public Image barre2;

        public TextMeshProUGUI dernierecmd;
        public GameObject fleche;
        public GameObject unfocusPanel;

        public TextMeshProUGUI inputFieldPlaceholder;

        //sauvegarde de ce qui est tapé actuellement dans le champ, lorsqu'on navigue entre les commandes. Puis rechargé lorsqu'on appuie sur echap.
        public string saveInputField;

        //la petite animation qui indique qu'une nouvelle commande est reconnue.
        public Image enterFeedback;

        [FormerlySerializedAs("unknwonCommandColor")]
        public Color unknownCommandColor; //le feedback a une couleur différente si la commande entrée est inconnue
        public Color recognizedCommandColor;

        /// <summary>
        /// Every confirmed command is appended here by AfterCommandConfirmed; only ClearAllHistory
        /// empties it.
        /// </summary>
        public List<string> dernieresCommandes = new List<string>();
        /// <summary>
        /// Parts of the last confirmed command, with any ')' removed: "a.b.c" gives Debut "a", Val0
        /// "b", Val1 "c", Val2 and Val3 "". An empty part counts as absent, and Tab completion
        /// stops at the first one.
        /// </summary>
        public string latestCutDebut;
        public string latestCutVal0;
        public string latestCutVal1;
        public string latestCutVal2;
        public string latestCutVal3 = "";

        /// <summary>
        /// Index into dernieresCommandes, set to the newest entry on confirm and whenever the input
        /// field is emptied.
        /// </summary>
        public int niveauCmd = 0;

        public float alphaStart = 0.5f;
        /// <summary>
        /// The enter feedback fades in over 0.1 s and fades out over fillSpeed - 0.1 s, so both
        /// fades together last fillSpeed (0.5 s by default).
        /// </summary>
        private float fillSpeed = 0.5f;//vitesse d'apparition du feedback qui signifie que l'enter est accepté
        public bool deleteCtrlKeyEnabled = true;

        /// <summary>
        /// Reassigned from the parenthesisMode setting on each Tab press: "." with "", or "(" with
        /// ")".
        /// </summary>
        private string separator = ".";
        private string endSeparator = "";

        public TerminalShortcutContainer shortcutSetterContainer = null;

        public string[] txtSplit;
        #endregion

        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);

            //devrait etre dans PrgTerminal mais venait à null parfois
            unfocusPanel.SetActive(false);

            SetInputFieldText("");

            //on devrait gérer cela dans la config de tmp
            if (inputField.characterLimit != 35)
                Debug.LogError("the chars limit must be set to 35, at 50 the following text disappears if 50 chars are added");

            history.text = "";

            energyChangeFeedback.gameObject.SetActive(false);

            inputFieldPlaceholder.text = MSG.GetWord("enterCommand") + "...";
            shortcutSetterContainer.Setup();
        }

        public void ClearAllHistory()
        {
            // ClearAll only clears the visible text; the two calls after it also drop the
            // completion parts and the command list.
            ClearAll();
            ClearLatestValues();
            niveauCmd = 0;
            dernieresCommandes.Clear();
        }

        public override void OnOpenCall()
        {
            // Tab after reopening cannot bring back the previous command, but dernieresCommandes
            // is kept.
            ClearLatestValues();

            //reactive le input field si activé.
            CheckInputField();
            shortcutSetterContainer.UpdateNames();
        }

        public void ClearLatestValues()
        {
            latestCutDebut = ""; latestCutVal0 = ""; latestCutVal1 = ""; latestCutVal2 = ""; latestCutVal3 = "";
        }

        //Clear appelle par un keyboardShortcut
        public void DBGClearAll()
        {
            ClearAllHistory();
        }

        public void ClearAll()
        {
            Debug.Log("CLEAR HISTORY TERMINAL " + osTarget.ToString());
            history.text = "";

            SetInputFieldText("");

            dernierecmd.text = "";

            inputFieldPlaceholder.text = "";

            // Only barre1 is refilled here; barre2 keeps its level.
            barre1.fillAmount = 1;


            inputFieldPlaceholder.text = MSG.GetWord("enterCommand") + "...";
        }
        public void ChangeInputColors()
        {
	        // Collects the index of every '.' in the rendered text (logging each character) and
	        // passes the indexes to ChangeColor.
	        var aaa = new List<int>();
	        var iii = 0;
	        var m = inputField.textComponent.text;
	        foreach (var mm in m)
            {
		        Debug.Log("found char: " + mm);
		        if (mm == '.')
		        {
			        aaa.Add(iii);
		        }
		        iii++;
            }
            
            ChangeColor(inputField.textComponent, aaa.ToArray(), Color.white);
        }
        
        void ChangeColor(TMP_Text textMeshPro, int[] characterIndexes, Color color)
        { 
	        // ForceMeshUpdate rebuilds the mesh for the current text before its colour array is
	        // read; UpdateGeometry then pushes the edited colours back to the renderer.
	        textMeshPro.ForceMeshUpdate();
            Color[] vertexColors = textMeshPro.mesh.colors; // Get the vertex colors of the mesh used to draw the text.
            foreach (var characterIndex in characterIndexes)
                vertexColors[characterIndex] = color;
                
            textMeshPro.mesh.colors = vertexColors;

            textMeshPro.UpdateGeometry(textMeshPro.mesh, 0);
        }


        public void OnEnergyChange()
        {
            energyChangeFeedback.gameObject.SetActive(true);
            // DOKill(true) completes any running tween on the image before the fill and alpha are
            // reset. The sequence is then fill 0 to 1 over 0.6 s, fade out over 0.2 s, then hide.
            energyChangeFeedback.DOKill(true);
            energyChangeFeedback.fillAmount = 0;
            Color colorTmp = energyChangeFeedback.color;
            colorTmp.a = 1;
            energyChangeFeedback.color = colorTmp;

            energyChangeFeedback.DOFillAmount(1, 0.6f).OnComplete(() =>
            {
                energyChangeFeedback.DOFade(0, 0.2f).OnComplete(() =>
                {
                    energyChangeFeedback.gameObject.SetActive(false);
                });
            });
        }

        public void AddHistory(string _newString)
        {
            // Lines are dropped without logging while this OS's Pupitre is Booting or Off.
            if (Pupitre.GetByOS(logicAction.osTarget).GetStatus() == BootStatus.Booting || Pupitre.GetByOS(logicAction.osTarget).GetStatus() == BootStatus.Off)
            {
                return;
            }

            DebugLogList.LogTerminal(_newString);
            // No length limit applies here, unlike the recent-command text.
            history.text = _newString + "\n" + history.text;
        }

        public void SetInputFieldText(string _newString)
        {
            // Removes every ESC control character (U+001B) before the text is assigned.
            _newString = _newString.Replace("\u001B", "");
            inputField.text = _newString;
        }

        //Appelé par un event UI pas de soucis de privacy
        public void SetInputFieldReadOnly(bool _readOnly)
        {
            inputField.readOnly = _readOnly;

            shortcutSetterContainer.SetInputFieldReadOnly(_readOnly);
        }

        //appelé par un event UI pas de soucis de privacy
        public void OnTextEdit()
        {
            //only save when escape is not pressed
            if (!Input.GetKeyDown(KeyCode.Escape))
            {
                // The saved copy is refreshed on every edit except in the Escape frame, so
                // saveInputField keeps the last text typed before Escape.
                SaveCurrentInputField();
                if (inputField.text == "" && dernieresCommandes.Count > 0)
                {
                    // Emptying the field resets the command index to the newest command.
                    niveauCmd = dernieresCommandes.Count - 1;
                }
            }
        }

        public void OnTextEditEnd()
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                // In the Escape frame the text saved by OnTextEdit is put back.
                LoadCurrentInputField();
            }
        }

        public void SaveCurrentInputField()
        {
            saveInputField = inputField.text;
        }

        public void LoadCurrentInputField()
        {
            Debug.Log("LoadCurrentInputField");
            SetInputFieldText(saveInputField);
            //necessary to move the caret at then end 
            StartCoroutine(MoveTextEnd_NextFrame());
        }

        public System.Collections.IEnumerator MoveTextEnd_NextFrame()
        {
            yield return new WaitForEndOfFrame();

            // The field may have been disabled during the wait, so the caret is only moved while
            // it is active in the hierarchy.
            if (inputField.gameObject.activeInHierarchy)
            {
                inputField.MoveToEndOfLine(false, false);
            }
        }

        public void DoEnterFeedback(bool isUnknown = false)
        {
            // Recognized command: alpha rises to 1 in 0.1 s, then fades over fillSpeed - 0.1 while
            // the fill drains from 1 to 0 over fillSpeed, and the image hides when the fill ends.
            // Unknown command: the fill stays full and the image hides when the fade ends.
            enterFeedback.DOKill();
            enterFeedback.fillAmount = 1f;
            enterFeedback.gameObject.SetActive(true);

            if (isUnknown)
                enterFeedback.color = unknownCommandColor;
            else
                enterFeedback.color = recognizedCommandColor;

            // Set after the colour, because assigning the colour overwrites the alpha.
            enterFeedback.SetTransparency(alphaStart);

            if (isUnknown)
            {
                enterFeedback.fillAmount = 1f;
                enterFeedback.DOFade(1, 0.1f).OnComplete(() =>
                {
                    enterFeedback.DOFade(0, fillSpeed - 0.1f).OnComplete(() =>
                    {
                        enterFeedback.gameObject.SetActive(false);
                    });
                });
                return;
            }

            enterFeedback.DOFade(1, 0.1f).OnComplete(() =>
            {
                enterFeedback.DOFade(0, fillSpeed - 0.1f);
            });

            enterFeedback.DOFillAmount(0, fillSpeed).OnComplete(() =>
            {
                enterFeedback.gameObject.SetActive(false);
            });

        }

        public void DoEnterEmptyFeedback()
        {
            // Feedback for an empty entry: always the unknown colour, alpha to 0.5 in 0.1 s, then
            // to 0 in 0.4 s, then hidden.
            enterFeedback.DOKill();
            enterFeedback.fillAmount = 1f;
            enterFeedback.SetTransparency(0.2f);
            enterFeedback.gameObject.SetActive(true);
            enterFeedback.color = unknownCommandColor;

            enterFeedback.DOFade(0.5f, 0.1f).OnComplete(() =>
            {
                enterFeedback.DOFade(0, 0.4f).OnComplete(() =>
                {
                    enterFeedback.gameObject.SetActive(false);
                });
            });
        }


        public void SelectInputField()
        {
            if (CanEnableInput())
            {
                // While the shortcut panel is shown and not hiding, focus goes to its selected
                // shortcut field instead of the command field.
                if (shortcutSetterContainer.IsDisplayed() && !shortcutSetterContainer.isHiding)
                {
                    shortcutSetterContainer.shortcutSetters[shortcutSetterContainer.currentlySelected].SelectShortcutField();
                }
                else
                {
                    inputField.Select();
                }
            }
        }

        public bool IsInputFieldFocused()
        {
            return inputField.isFocused;
        }

        /// <summary>
        /// On sélectionne le prochain mot dans l'input field
        /// </summary>
        public void MoveInputFieldNext()
        {
            // Both moves hold shift, so the selection is extended to the end and then to the start
            // of the text; nothing happens on empty text.
            if (inputField.text.Length > 0)
            {
                inputField.MoveTextEnd(true);
                inputField.MoveTextStart(true);
            }
        }

        private bool CanEnableInput()
        {
            // Input is allowed only when the doNotSelectInputFields story flag is off, this OS's
            // Pupitre is On, the window is open and not minimized, and the keyboardWindowInteract
            // object is inactive.
            return !StoryConstantList.GetREF(StoryConstantType.doNotSelectInputFields).IsOn()
                   && Pupitre.GetByOS(osTarget).GetStatus() == BootStatus.On
                   && !logicAction.IsMinimized()
                   && logicAction.IsOpen(true)
                   && !keyboardWindowInteract.transform.gameObject.activeSelf;
        }

        public void CheckInputField()
        {
            if (CanEnableInput())
            {
                // The command field stays inactive while the shortcut panel is displayed, so
                // keystrokes reach the panel's fields.
                if (shortcutSetterContainer.IsDisplayed())
                {
                    inputField.DeactivateInputField(true);
                }
                else
                {
                    inputField.ActivateInputField();
                }
            }
            else
            {
                inputField.DeactivateInputField(true);
            }
        }

        /// The only method to get the Input Field Text
        public string GetInputFieldText()
        {
            return inputField.text;
        }
        
        public void TouchInputEnter()
        {
            logicAction.CallEnter();
        }
        public void TouchInputEnergie()
        {
            logicAction.OpenEnergie();
        }
        public void TouchInputSystemInfo()
        {
            logicAction.OpenSystemInfo();
        }

        public void TouchInputAdn()
        {
            // Only the Aelita terminal opens the ADN view.
            if (logicAction.osTarget == OSTarget.Aelita)
                logicAction.OpenAdn();
        }

        public void OnKeyboardShortcuts()
        {
            if (StoryConstantList.GetREF(StoryConstantType.doNotSelectInputFields).IsOn())
                return;

            if (Input.GetKeyDown(KeyCode.Tab)
                && !Input.GetKey(KeyCode.LeftControl)
                && !Input.GetKey(KeyCode.RightControl))
            {
                //Selon le mode de commande choisi (parenthèses ou .)
                if (SavedSettingsOptions.parenthesisMode.ToBool())
                {
                    separator = "(";
                    endSeparator = ")";
                }
                else
                {
                    separator = ".";
                    endSeparator = "";
                }

                if (inputField)
                {
                    // Typed text, with separators removed, is compared with the stored parts
                    // joined together, longest match first, so each Tab adds only one part. With
                    // "a.b.c" stored: "" becomes "a.", then "a.b.", then "a.b.c.". In parenthesis
                    // mode the same steps give "a(", "a(b)(", "a(b)(c)(".
                    if (latestCutVal3 != "" && ReplaceEvenIfEmpty(ReplaceEvenIfEmpty(inputField.text, separator, ""), endSeparator, "") == latestCutDebut + latestCutVal0 + latestCutVal1 + latestCutVal2)
                    {
                        inputField.text = latestCutDebut + separator + latestCutVal0 + endSeparator + separator + latestCutVal1
                                      + endSeparator + separator + latestCutVal2 + endSeparator + separator + latestCutVal3 + endSeparator + separator;
                    }

                    if (latestCutVal2 != "" && ReplaceEvenIfEmpty(ReplaceEvenIfEmpty(inputField.text, separator, ""), endSeparator, "") == latestCutDebut + latestCutVal0 + latestCutVal1)
                    {
                        inputField.text = latestCutDebut + separator + latestCutVal0 + endSeparator + separator + latestCutVal1
                                      + endSeparator + separator + latestCutVal2 + endSeparator + separator;
                    }
                    if (latestCutVal1 != "" && ReplaceEvenIfEmpty(ReplaceEvenIfEmpty(inputField.text, separator, ""), endSeparator, "") == latestCutDebut + latestCutVal0)
                    {
                        inputField.text = latestCutDebut + separator + latestCutVal0
                                          + endSeparator + separator + latestCutVal1 + endSeparator + separator;
                    }
                    if (latestCutVal0 != "" && ReplaceEvenIfEmpty(ReplaceEvenIfEmpty(inputField.text, separator, ""), endSeparator, "") == latestCutDebut)
                    {
                        inputField.text = latestCutDebut + separator + latestCutVal0 + endSeparator + separator;
                    }
                    // An empty field only gets the first part; this check comes last, so it never
                    // chains into the ones above.
                    if (latestCutDebut != "" && inputField.text == "")
                    {
                        inputField.text = latestCutDebut + separator;
                    }

                    // Puts the caret after the completed text so typing continues from there.
                    inputField.MoveTextEnd(false);
                    inputField.caretPosition = inputField.text.Length;
                }
            }
        }

        public void AfterCommandConfirmed(string cmd)
        {
            dernierecmd.text = cmd + "\n" + dernierecmd.text;
            // Newest commands are on top, so cutting to the first 200 characters once past 300
            // drops the oldest.
            if (dernierecmd.text.Length > 300)
            {
                dernierecmd.text = dernierecmd.text.Substring(0, 200);
            }

            // Only the opening character splits; the closing ")" is then removed from each part.
            char sep = '.';
            string endStrSep = "";
            if (SavedSettingsOptions.parenthesisMode.ToBool())
            {
                sep = '(';
                endStrSep = ")";
            }

            // Split always returns at least one element, so latestCutDebut is always set. The
            // placeholder ends up showing the split parts joined with the separator, without any
            // ')'.
            string[] splitStr = cmd.Split(sep);
            if (splitStr.Length >= 1)
            {
                latestCutDebut = ReplaceEvenIfEmpty(splitStr[0], endStrSep, "");
                inputFieldPlaceholder.text = latestCutDebut;
            }
            if (splitStr.Length >= 2)
            {
                latestCutVal0 = ReplaceEvenIfEmpty(splitStr[1], endStrSep, "");
                inputFieldPlaceholder.text = latestCutDebut + sep + latestCutVal0;
            }
            else
                latestCutVal0 = "";
            if (splitStr.Length >= 3)
            {
                latestCutVal1 = ReplaceEvenIfEmpty(splitStr[2], endStrSep, "");
                inputFieldPlaceholder.text = latestCutDebut + sep + latestCutVal0 + sep + latestCutVal1;
            }
            else
                latestCutVal1 = "";
            if (splitStr.Length >= 4)
            {
                latestCutVal2 = ReplaceEvenIfEmpty(splitStr[3], endStrSep, "");
                inputFieldPlaceholder.text = latestCutDebut + sep + latestCutVal0 + sep + latestCutVal1 + sep +
                                             latestCutVal2;
            }
            else
                latestCutVal2 = "";
            if (splitStr.Length >= 5)
            {
                latestCutVal3 = ReplaceEvenIfEmpty(splitStr[4], endStrSep, "");
                inputFieldPlaceholder.text = latestCutDebut + sep + latestCutVal0 + sep + latestCutVal1 + sep +
                                             latestCutVal2 + sep + latestCutVal3;
            }
            else
                latestCutVal3 = "";

            dernieresCommandes.Add(cmd);
            niveauCmd = dernieresCommandes.Count - 1;

            // Each command takes 0.05 from barre1. When barre1 is under 0.05 it refills instead
            // and barre2 loses 0.05, so barre1 takes about 20 commands per cycle. barre2 refills
            // once it falls under 0.05.
            if (barre2.fillAmount < 0.05f)
                barre2.fillAmount = 1;

            if (barre1.fillAmount < 0.05f)
            {
                barre1.fillAmount = 1;
                barre2.fillAmount -= 0.05f;
            }
            else
            {
                barre1.fillAmount -= 0.05f;
            }
        }

        public string ReplaceEvenIfEmpty(string fullSentence, string baseString, string replace)
        {
            // string.Replace throws on an empty search string, so an empty baseString (dot mode's
            // "" end separator) returns the text unchanged.
            if (baseString == "")
                return fullSentence;
            return fullSentence.Replace(baseString, replace);
        }

        public void UpdateInfoText()
        {
            Pupitre pup = Pupitre.GetByOS(osTarget);
            //abstract base date
            System.DateTime baseTime = ABSTRACT_TIME.dateTime;
            string letter = "?";

            // Matches on the platform name, so editor and player builds get the same letter; any
            // other platform keeps "?".
            if (Application.platform.ToString().ToLower().Contains("windows"))
                letter = "W";
            if (Application.platform.ToString().ToLower().Contains("linux"))
                letter = "L";
            if (Application.platform.ToString().ToLower().Contains("osx"))
                letter = "M";

            systemInfoTXT.text = string.Format("{0} {1} {2}.{3}\nLOGIN: {4} | DATE: {5:dd/MM/yyyy}",
                //NOT TO TRANSLATE
                pup.infos.osType, letter, VarG.followTxtVersionWithDots, VarG.buildNumber,
                pup.GetLoginText().ToUpper(), baseTime
            );
            
            // Stores the day of year of the date just shown.
            logicAction.latestDayDisplayed = TimeManager.ABSTRACT_TIME.dateTime.DayOfYear;
            Debug.Log("setLogin " + pup.infos.osTarget + " " + pup.GetLoginText());
        }
    }
}
