/*
 * Gives each navskid vehicle its own control window. Every instance adds itself to the static
 * liste when its graph is created, and InitNavskids binds the first four by index to VarG's P, R,
 * Y and S navskids in both directions. Static delegates placed on ProgramsBridge after scene load
 * let other code close, open, look up or notify these windows by vehicle. GetByNavskid finds a
 * window through its bound vehicle and binds lazily. TryOpenFor either brings an open window to
 * the front or sets the pilot name and executes it. On open, the graph pulls driver, sonar,
 * docking, sector, hull and shield, and adrift data from navlink, and the explicit
 * INavskidControlView members pass straight to the graph.
 */
using IFSCL.Skid;
using IFSCL.VirtualWorld;
using EvdevoTools;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class PrgNavskidControl : ProgramsF<FNavskidControlPrefab>, INavskidControlView
    {
        /// <summary>
        /// These explicit members let code holding the INavskidControlView interface, such as the
        /// one ProgramsBridge.navskidControlViewFor returns, drive this window's graph.
        /// </summary>
        TextMeshProUGUI INavskidControlView.adriftDistanceTXT => graph.adriftDistanceTXT;
        Image INavskidControlView.adriftGauge => graph.adriftGauge;
        void INavskidControlView.OnDriverUpdate(LyokoGuerrier _newLG) => graph.OnDriverUpdate(_newLG);
        void INavskidControlView.OnSectorChanged(VirtualWorld.Territoire _t) => graph.OnSectorChanged(_t);
        void INavskidControlView.OnAdriftUpdate(float _timeInSeconds) => graph.OnAdriftUpdate(_timeInSeconds);
        void INavskidControlView.OnTorpedoUpdate(int _totalTorpedos) => graph.OnTorpedoUpdate(_totalTorpedos);
        void INavskidControlView.UpdatePilotStateCards(LyokoGuerrier _driver) => graph.UpdatePilotStateCards(_driver);

        /// <summary>
        /// The vehicle this window shows; it stays null until InitNavskids binds it by the window's
        /// index in liste.
        /// </summary>
        public Navskid navlink;
        /// <summary>
        /// Holds every created control in graph-creation order, and that index decides which
        /// vehicle each one gets; RazALL empties it.
        /// </summary>
        public static List<PrgNavskidControl> liste = new List<PrgNavskidControl>();
        /// <summary>
        /// Pilot name added to the title; an empty value makes GetDynamicTitleName show the vehicle
        /// name only.
        /// </summary>
        public string nomPilote = "";

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
        static void RegisterProgramsBridge()
        {
            ProgramsBridge.navskidControlRazAll = () => RazALL();
            ProgramsBridge.navskidControlCloseWindowsWithoutDriver = () =>
            {
                // Closes, with direct set to true, each window whose bound vehicle has no driver;
                // every entry needs a bound navlink for IsThereDriver to be called.
                foreach (var _nsc in liste.Where(_nsc => _nsc.navlink.IsThereDriver() == false))
                {
                    _nsc.CloseWin(true);
                }
            };
            ProgramsBridge.navskidControlTryOpenFor = (_pilot, _nv, _err) => TryOpenFor(_pilot, _nv, _err);
            ProgramsBridge.navskidControlCloseWinFor = (_nv) => GetByNavskid(_nv).CloseWin();
            ProgramsBridge.navskidControlViewFor = (_nv) => GetByNavskid(_nv);
            ProgramsBridge.navskidControlOnReconZoneDiscoveredFor = (_nv) => GetByNavskid(_nv).graph.OnReconZoneDiscovered();
            ProgramsBridge.navskidControlAllGraphOnShellDisconnected = () =>
            {
                foreach (PrgNavskidControl nsc in liste)
                {
                    nsc.graph.OnShellDisconnected();
                }
            };
        }


        public override void OnGraphCreated()
        {
            // The Contains check keeps one entry per control even if its graph is created more
            // than once.
            if (liste.Contains(this) == false)
            {
                liste.Add(this);
            }
        }

        /// <summary>
        /// Effacer toutes les listes et les variables static
        /// </summary>
        public static void RazALL()
        {
            liste.Clear();
        }

        /// <summary>
        /// appelé durant le OnStart d'un navskid (liste est encore vide) durant le exchangesession, ,,
        /// mais aussi à chaque fois que on appui sur le bouton pour ouvrir NavskidControl
        /// </summary>
        public static void InitNavskids()
        {
            // Binds both ways: the window gets navlink and the vehicle gets the window. With two
            // entries, only P and R are bound and the other navskids are left unbound.
            if (liste.Count > 0) { liste[0].navlink = VarG.navskidP; VarG.navskidP.SetProgramsF(liste[0]); }
            if (liste.Count > 1) { liste[1].navlink = VarG.navskidR; VarG.navskidR.SetProgramsF(liste[1]); }
            if (liste.Count > 2) { liste[2].navlink = VarG.navskidY; VarG.navskidY.SetProgramsF(liste[2]); }
            if (liste.Count > 3) { liste[3].navlink = VarG.navskidS; VarG.navskidS.SetProgramsF(liste[3]); }

            foreach (PrgNavskidControl _nsc in liste)
            {
                // Bar colours are set again on every call, so each press of the open button
                // recolours all windows.
                _nsc.graph.SetBarColor();
            }
        }

        /// <summary>
        /// call when enter/exit battle for Ulrich
        /// </summary>
        public void OnEnterExitBattle()
        {
            if (IsOpen() == false) { return; }

            graph.UpdateSonarStatus(false);

        }

        public override void OnOpenCall()
        {
            UpdateName();
        }

        public override void OnOpenStarted(bool direct)
        {
            // Binds on first open if nothing has called InitNavskids yet, because every line below
            // reads navlink.
            if (navlink == null)
            {
                InitNavskids();
            }

            graph.OnDriverUpdate(navlink.seaDriver);
            graph.UpdateSonarStatus(true);
            OnDockingStatusChange(navlink.dockedType);
            graph.OnSectorChanged(navlink.lastRegisteredSector);
            OnHullOrShield_Change(true);
            if (navlink.seaDriver != null)
            {
                // The pilot name comes from the driver only when one exists; otherwise the name
                // set by TryOpenFor is kept.
                SetID(navlink.seaDriver.nomTraduit);
            }
            // The adrift panel shows only while drifting has started, and its display starts again
            // from zero.
            graph.adriftContainer.SetActive(navlink.adriftStatus == AdriftStatus.started);
            graph.OnAdriftUpdate(0);
            graph.UpdateRawImage();
        }


        public override void OnCloseFinished()
        {
            // Clearing the pilot name on close resets both the title and the GameObject-name
            // source for the next open.
            RazID();
            graph.UpdateRawImage();
        }

        /// <summary>
        /// Returns true as soon as any window's raw image holds a texture with this name; windows
        /// with no texture are skipped.
        /// </summary>
        public static bool IsNavskidCamNeeded(string _textureName)
        {
            foreach (PrgNavskidControl _nsc in liste)
            {
                if (_nsc.graph.rawImage.texture != null && _nsc.graph.rawImage.texture.name == _textureName)
                {
                    return true;
                }
            }
            return false;
        }


        // a appeler lors de la transition docking par le seaVehicle
        public void OnDockingStatusChange(SeaVehicleDockType _dockingType)
        {
            if (IsOpen() == false) { return; }
            // Only onDock sets the dock flag; every other type clears it, and the full type is
            // passed on to the graph in either case.
            if (_dockingType == SeaVehicleDockType.onDock)
            {
                graph.SetDock(true);
            }
            else
            {
                graph.SetDock(false);
            }
            graph.OnDockingStatusChange(_dockingType);
        }

        public void OnDamageReceived()
        {
            graph.animator.SetTrigger("GettingDamages");
        }

        // pour Hull et shield
        public void OnHullOrShield_Change(bool direct)
        {
            if (IsOpen() == false) { return; }
            // Fill amounts come from the vehicle's hull and shield HP, and direct is passed
            // through unchanged.
            graph.shieldHullDisplay.OnHullOrShield_Change(direct, navlink.GetHull_Hp_FillAmount(), navlink.GetShield_Hp_FillAmount());
        }

        public static PrgNavskidControl GetByNavskid(SeaVehicle _navskid)
        {
            if (_navskid == null)
            {
                Debug.LogError("GetByNavskid asked for NULL navskid");
                return null;
            }
            // Binding is checked only through the first entry, so liste must hold at least one
            // control before this runs.
            if (liste[0].navlink == null)
            {
                InitNavskids();
            }
            foreach (PrgNavskidControl _nsc in liste)
            {
                if (_nsc.navlink == _navskid)
                {
                    return _nsc;
                }
            }

            // When no window matches, it logs each window's current link to help find the cause,
            // then returns null.
            Debug.LogError("navskidControl not found for '" + _navskid.GetTranslatedName() + "'");
            foreach (PrgNavskidControl _nsc in liste)
            {
                Debug.Log("current navskidControl " + _nsc.GetFenetre_TranslatedName() + " has link:" + _nsc.navlink);
                if (_nsc.navlink == _navskid)
                {
                    return _nsc;
                }
            }
            return null;

        }

        public static void TryOpenFor(string pilotName, Navskid nv, bool withErrorMessage = true)
        {
            DebugLogList.LogSkid("tryopenNS for" + pilotName);
            // If the window is open, it is brought to the front and its pilot name stays
            // unchanged. Otherwise the name is set first, so the title is ready before Execution
            // runs its checks.
            if (GetByNavskid(nv).IsOpen())
            {
                GetByNavskid(nv).PushFront();
            }
            else
            {
                PrgNavskidControl instance = GetByNavskid(nv);
                instance.SetID(pilotName);
                instance.Execution(withErrorMessage);
            }
        }




        // open now
        public override bool CanExecute(bool _withErrorMsg = false)
        {
            // A null link is only logged; the checks below skip it and fall through to the base
            // result.
            if (navlink == null) { Debug.LogError(GetFenetre_TranslatedName() + " link is NULL"); }

            if (navlink != null && navlink.IsMater()) { Debug.Log("this.link.GetTerritoire() " + navlink.linkedLGuide.GetTerritoire()); }
            // Opening is refused when the vehicle IsMater, its guide's territory is a core sector,
            // and that guide's superc has no shell connection; the message is printed only when
            // asked for.
            if (navlink != null && navlink.IsMater() && navlink.linkedLGuide.GetTerritoire().isCoreSector && navlink.linkedLGuide.GetSuperc().IsShellConnected() == false)
            {
                Debug.Log("cancel comCard " + navlink.nom + " opening, no shellConnexion found");
                if (_withErrorMsg)
                {
                    PrintSentence("missingCoVirtualShell", MSGcolor.rouge);
                }
                return false;
            }
            return base.CanExecute(_withErrorMsg);
        }

        public void SetID(string _nom)
        {
            nomPilote = _nom;
            // For example, pilot name P1 renames the GameObject to F_Navskid_P1.
            this.fGameObject.name = "F_Navskid_" + nomPilote;
            UpdateName();
        }

        public void OnNavskidDemater()
        {
            CloseWin();
        }

        public override string GetDynamicTitleName()
        {
            // With both set, the title is the vehicle name, a space, then the pilot name.
            if (navlink != null && nomPilote != "")
            {
                return navlink.GetTranslatedName() + " " + nomPilote;
            }
            else if (navlink != null)
            {
                return navlink.GetTranslatedName();
            }
            else
            {
                return GetFenetre_TranslatedName();
            }
        }

        public void RazID()
        {
            nomPilote = "";
            UpdateName();
        }

    }
}
