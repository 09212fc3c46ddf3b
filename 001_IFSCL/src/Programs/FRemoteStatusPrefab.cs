/*
 * Lists each remote-capable program of this panel's OS with an online or offline status line.
 * Initialisation hides the template line, then adds one line per window id for Simple-remote
 * programs and for the programs linked to FRP entries. Each added program's open and close
 * delegates call OnPrgOpenClose. That method rewrites the mainframe access text and runs
 * UpdateTXT_Temp, which shows a line only while its program is installed and marks it online while
 * the program is open.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using MyBox;
using TMPro;
using UnityEngine;
using UnityEngine.UI;


namespace IFSCL.Programs
{
    public class FRemoteStatusPrefab : FContentPrefab<PrgRemoteStatus>
    {
        public Animator mainAnm;
        [Header("TXT")]
        public TextMeshProUGUI TXT;
        public TextMeshProUGUI statusInfoTXT;
        [Header("Lines")]
        public RemoteStatusLine linePrefab;
        public Transform linesContainer;
        [Header("Only Current OS Programs")]
        public List<int> addedPrgLinesID = new List<int>();
        public List<RemoteStatusLine> addedPrgLines = new List<RemoteStatusLine>();
        public void Initialisation()
        {
            // The template stays inactive; each clone is activated on its own in CheckPrg.
            linePrefab.gameObject.SetActive(false);
            foreach (ProgramsF prg in RealWorld.Pupitre.GetByOS(this.osTarget).programs)
            {
                if (prg.remoteFeature == RemoteFeatureType.Simple)
                {
                    CheckPrg(prg);
                }
            }

            foreach (ProgramsFRP prg in RealWorld.Pupitre.GetByOS(this.osTarget).programsFRP)
            {
                // Each FRP entry adds its linked program, so a program already added in the loop
                // above is skipped by id.
                CheckPrg(prg.linkedProgram);
            }
        }

        void CheckPrg(ProgramsF _prg)
        {
            if (!addedPrgLinesID.Contains(_prg.GetFenetreId()))
            {
                RemoteStatusLine line = Instantiate(linePrefab, linesContainer);
                line.Setup(_prg.GetFenetre_TranslatedName(), _prg.GetFenetreId());
                addedPrgLinesID.Add(_prg.GetFenetreId());
                addedPrgLines.Add(line);
                line.gameObject.SetActive(true);
                // Removing before adding leaves one subscription per handler, even if the same
                // program is checked again.
                _prg.OpenWindowDelegate -= OnPrgOpenClose;
                _prg.OpenWindowDelegate += OnPrgOpenClose;
                _prg.CloseWindowDelegate -= OnPrgOpenClose;
                _prg.CloseWindowDelegate += OnPrgOpenClose;
            }
        }
        public void OnPrgOpenClose()
        {
            Debug.Log("OnPrgOpenClose");

            // The login shown is always the mainframe's, whatever OS this panel targets.
            statusInfoTXT.text = MSG.GetSentence("accessToScMainframe").ToUpper()
            + "\nLOGIN//"
            + RealWorld.Pupitre.GetByOS(OSTarget.MainFrame).GetLoginText().ToUpper()
            ;

            UpdateTXT_Temp();
        }

        public void UpdateTXT_Temp()
        {
            foreach (ProgramsF _prg in RealWorld.Pupitre.GetByOS(this.osTarget).programs)
            {
                if(_prg.remoteFeature == RemoteFeatureType.Simple)
                {
                    foreach (RemoteStatusLine line in addedPrgLines.Where(_line => _line.windowID == _prg.GetFenetreId()))
                    {
                        // An uninstalled program hides its line, but its online state is still
                        // set, so it is right once the line shows again.
                        line.gameObject.SetActive(_prg.installed);
                        if (_prg.IsOpen(false))
                        {
                            line.SetOnline();
                        }
                        else
                        {
                            line.SetOffline();
                        }
                    }
                }
            }
            
            foreach (ProgramsFRP _prg in RealWorld.Pupitre.GetByOS(this.osTarget).programsFRP)
            {
                // FRP entries are matched by their own window id and use their own installed and
                // IsOpen state.
                foreach (RemoteStatusLine line in addedPrgLines.Where(_line => _line.windowID == _prg.GetFenetreId()))
                {
                    line.gameObject.SetActive(_prg.installed);
                    if (_prg.IsOpen())
                    {
                        line.SetOnline();
                    }
                    else
                    {
                        line.SetOffline();
                    }
                }
            }
        }
    }
}
