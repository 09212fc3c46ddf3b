/*
 * Carries virtualized characters between Carthage and the surface sectors in hops, with one stop
 * per hop. Appel starts a run from Carthage by calling Landing with fakeDepart set, so characters
 * waiting there are boarded. At each stop, Landing boards waiting characters into the static
 * lgToSurface or lgToCarthage lists and unloads passengers bound for that stop. It then asks
 * GetNextDestination for the next stop and either starts the wait coroutine or calls End.
 * Departure marks the transporter running, updates the display and animations, and starts the move
 * coroutine. Bridge delegates registered before scene load let other code trigger landing,
 * departure and cancellation here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;
using IFSCL.VirtualWorld;
using IFSCL.RealWorld;
using IFSCL;
using IFSCL.SpriteColorFX;
using Object = UnityEngine.Object;

namespace IFSCL.Programs
{
    public class PrgCarthageTransporter : ProgramsF<FCarthageTransporterPrefab>
    {
        /// <summary>
        /// Characters boarded at Carthage and bound for a surface sector; Landing unloads them at
        /// the next surface stop and then clears the list. The list is static, so it is shared by
        /// every instance.
        /// </summary>
        public static List<LyokoGuerrier> lgToCarthage = new List<LyokoGuerrier>();
        /// <summary>
        /// Characters boarded on a surface sector and bound for Carthage; Landing unloads them on a
        /// real (non-fake) arrival at Carthage.
        /// </summary>
        public static List<LyokoGuerrier> lgToSurface = new List<LyokoGuerrier>();


        public GameObject camera3D;
        /// <summary>
        /// origin is where the current hop starts and destination is its target. current is the
        /// stop the transporter is sitting at; Departure sets it to null for the length of a hop.
        /// </summary>
        public Territoire origin, destination, current;

        readonly List<Territoire> graphTerritoiresLISTE = new List<Territoire>();

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        static void RegisterProgramsBridge()
        {
            // Landing and departure go to the instance on the interLyokoCarthage OS, while
            // cancellation uses GetA_SC instead.
            ProgramsBridge.carthageTransporterLandingSC = () => GetAByOS<PrgCarthageTransporter>(OSTarget.interLyokoCarthage).Landing();
            ProgramsBridge.carthageTransporterDepartureSC = () => GetAByOS<PrgCarthageTransporter>(OSTarget.interLyokoCarthage).Departure();
            ProgramsBridge.carthageTransporterCancelMidMoveSC = () => GetA_SC<PrgCarthageTransporter>().CancelMidMove();
        }

        public override void OnGraphCreated()
        {
            // The camera lives on the world stage and stays hidden until the window opens.
            camera3D = AbstractWorldStage.instance.RTCamParent_Transporter;
            camera3D.SetActive(false);
            graph.loopAudioSource.Stop();
        }

        public void OnVirtualShellClosed(bool isLyoko) {            
            if(!IsOpen()) {
                return;
            }
            CloseWin();
        }

        public override void Execution(bool withErrorMessage = true, bool _direct = false)
        {
            // A run needs at least one surface sector to go to; OnOpenFinished, Appel and
            // GetNextDestination repeat this check.
            if( VarG.scLyoko.GetExistingSurfaceSector().Count == 0)
            {
                PrintWord("noSurfaceSectorAvailable");
                return;
            }
            base.Execution(withErrorMessage, _direct);
        }
        public override bool CanExecute(bool _withErrorMsg = false)
        {
            if ( !VarG.scLyoko.IsShellConnected())
            {
                if(_withErrorMsg)
                    PrintSentence("missingCoVirtualShell", MSGcolor.orange, ReadmeCat.general);
                return false;
            }


            return base.CanExecute(_withErrorMsg);
        }

        public override void Raz_FromRestart()
        {
            camera3D.SetActive(false);

            VarG.transporter.status = TransporterStatus.inactif;
            // On restart, passengers still in the transporter and bound for the surface are put
            // down on a random surface sector, or in the forest if none exists. With 3 sectors,
            // the integer Random.Range(0, 3) gives 0, 1 or 2.
            foreach (var VARIABLE in lgToSurface.Where( lgu => lgu.IsVirt() && lgu.IsInTransporteur()))
            {
                if( VarG.scLyoko.GetExistingSurfaceSector().Count == 0)
                    VARIABLE.GetGuide().vehicleProfile.GetOut_Transporteur( VarG.forest);
                else
                    VARIABLE.GetGuide().vehicleProfile.GetOut_Transporteur(VarG.scLyoko.GetExistingSurfaceSector()[UnityEngine.Random.Range(0, VarG.scLyoko.GetExistingSurfaceSector().Count)]);
                VARIABLE.virtualProtocols.justTransported = false;
            }

            foreach (var VARIABLE in lgToCarthage.Where(lgu => lgu.IsVirt() && lgu.IsInTransporteur()))
                VARIABLE.GetGuide().vehicleProfile.GetOut_Transporteur(VarG.carthage);
            // justTransported is reset for every entry of lgToCarthage, including those the loop
            // above skipped because they were not virtualized or not inside the transporter.
            foreach (var VARIABLE in lgToCarthage)
                VARIABLE.virtualProtocols.justTransported = false;
            
            lgToSurface.Clear();
            lgToCarthage.Clear();
            
            graph.loopAudioSource.Stop();
            
            CloseWin();
        }

        public override void OnOpenStarted(bool direct)
        {
            camera3D.SetActive(true);
            Holo3D.InstanceTransporter.SetTarget(HoloTargetType.transporteur);
            // An inactive transporter gets a full display reset; a running one only resumes its
            // loop sound; one waiting at a stop is left as it is.
            switch(VarG.transporter.status) {
                case TransporterStatus.inactif:
                    // Normalized time 1 jumps to the last frame, so the dot rests on Carthage
                    // without animating.
                    graph.GetComponent<Animator>().Play("transporteurDotToCarthage", -1, 1f);
                    camera3D.GetComponent<Animator>().Play("CamTransporterLoop", -1, 0f);

                    destination = null;
                    current = null;

                    graph.line.enabled = false;
                    graph.dot.SetActive(false);
                    graph.preview.SetActive(false);
                    graph.preview.transform.localScale = Vector3.zero;
                    graph.ideogrammesAnimator.Play("ideogrammes_idle");
                    graph.lwNamesField.text = "";
                    graph.transferStepsField.text = "";
                    // Clearing the flag on every character lets anyone be picked up again in the
                    // next run.
                    foreach (var VARIABLE in LyokoGuerrier.listeLG)
                        VARIABLE.virtualProtocols.justTransported = false;
                    break;
                case TransporterStatus.running:
                    graph.loopAudioSource.Play();
                    break;
                case TransporterStatus.waitingAtDestination:
                    break;
            }
        }
        public override void OnOpenFinished(bool direct)
        {
            if(VarG.scLyoko.GetExistingSurfaceSector().Count == 0)
            {
                PrintWord("noSurfaceSectorAvailable");
                return;
            }
            // Opening the window starts a run straight away.
            Appel();
        }
        public override void OnCloseFinished()
        {
            camera3D.SetActive(false);
            Holo3D.InstanceTransporter.Hide3D_Element();
        }

        public void UpdateSectorDisplay()
        {
            foreach (var a in graphTerritoiresLISTE)
                a.gameObject.SetActive(false);
        }

        public override void OnCmd_Exe()
        {
            Appel ();
        }
        /// <summary>
        /// Stops the transporter's coroutines and makes every passenger visible again with
        /// inTransporteur cleared, but does not place them in any territory. End then resets the
        /// status before the window is closed.
        /// </summary>
        public void CancelMidMove() {
            VarG.transporter.CancelAll();
            foreach (var lgu in lgToSurface) {
                lgu.GetGuide().vehicleProfile.inTransporteur = false;
                lgu.GetGuide().gameObject.SetActive(true);
            }
            foreach (var lgu in lgToCarthage) {
                lgu.GetGuide().vehicleProfile.inTransporteur = false;
                lgu.GetGuide().gameObject.SetActive(true);
            }
            lgToCarthage.Clear();
            lgToSurface.Clear();
            
            End();
            CloseWin(true);
        }
        public void Appel()
        {

            if (!IsOpen())
            {
                PrintNotOpened();
                return;
            }

            // A running or waiting status means a run is already under way, so only an inactive
            // transporter can start a new one.
            if (VarG.transporter.status != TransporterStatus.inactif)
            {
                PrintAlreadyOpened();
                return;
            }
            
            if (VarG.scLyoko.GetExistingSurfaceSector().Count == 0) {
                CompAnomalyQuery(AnomalyString.noActiveSector);        
                return;
            }
            
            // Auto-close is held off for the run; End shows the gauge again.
            graph.autoCloseGauge.StopAutoClose();
            
            // Every run starts at Carthage. Setting destination equal to origin makes Landing
            // treat Carthage as the current stop.
            origin = VarG.carthage;
            current = origin;
            destination = origin;

        
            // fakeDepart keeps this first Landing at Carthage from unloading lgToCarthage and
            // ending the run at once.
            if (LyokoGuerrier.listeLG.Any(LG => LG.IsReadyForTransporteur()))
            {
                Landing(true);
            }
            else {
                Debug.Log("no character found to SEND to TRANSPORTER");
            }
        }
        public void Departure()
        {
            VarG.transporter.status = TransporterStatus.running;

            // After a Landing, current holds the stop, which becomes the new origin. If current is
            // null, it falls back to origin.
            if (current != null)
                origin = current;
            else
                current = origin;


            // When the destination is the stop the transporter is already at, there is nothing to
            // travel and the run ends.
            if (destination == current)
            {
                End();
                return;
            }

            origin = current;
            // current stays null during the move; Landing then takes destination as the new stop.
            current = null;
            graph.ideogrammesAnimator.Play("ideogrammes_run");

            
            // The camera state name is built from the destination name; a sector named Desert
            // gives CamTransporter_desert.
            if ( destination == VarG.carthage)
                camera3D.GetComponent<Animator>().CrossFade("CamTransporterLoop", .5f, 0, 0);
            else
                camera3D.GetComponent<Animator>().CrossFade("CamTransporter_" + destination.GetNom().ToLower(), .5f, 0, 0);
            
            graph.preview.SetActive(true);
            graph.preview.transform.DOScale(1, .25f).SetEase(Ease.OutBounce);

            graph.dot.SetActive(true);
            graph.transferStepsField.text = origin.GetTranslatedName() + " -- " + destination.GetTranslatedName(); 
            graph.lwNamesField.text = "";
            // Lists the translated name, followed by a space, of each virtualized character
            // currently inside the transporter.
            foreach (var lg in LyokoGuerrier.listeLG.Where(lg => lg.IsVirt() && lg.GetGuide().vehicleProfile.inTransporteur))
                graph.lwNamesField.text += lg.nomTraduit + " ";


            Debug.Log("DEPART from " + origin.GetTranslatedName() + " to " + destination.GetTranslatedName());
            // current was set to null just above, so the inner check passes whenever the
            // destination is Carthage.
            if ( destination == VarG.carthage)
            {
                if (current != VarG.carthage)
                    graph.GetComponent<Animator>().Play("transporteurDotToCarthage", -1, 0f);
            }
            else
            {
                // The dot animation depends on whether the hop starts at Carthage or at another
                // sector.
                if (origin != VarG.carthage)
                    graph.GetComponent<Animator>().Play("transporteurDotToSectorFromSector", -1, 0f);
                else
                    graph.GetComponent<Animator>().Play("transporteurDotToSector", -1, 0f);
            }


            ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.scipioLetterAdd);
            graph.line.enabled = true;
            
            // The status stays running until Landing sets waitingAtDestination.
            VarG.transporter.StartCoroutineMove();
            graph.loopAudioSource.Play();
        }
        public void Landing( bool fakeDepart=false)
        {
            // current becomes the destination just reached, or origin when there is no
            // destination.
            graph.line.enabled = false;
            VarG.transporter.status = TransporterStatus.waitingAtDestination;

            if (destination != null)
                current = destination;
            else
                current = origin;

            ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.scipioLetterAdd);
            graph.loopAudioSource.Stop();
            Debug.Log("Arrival at " + current.GetTranslatedName()+ " / is fakeDepart: " + fakeDepart);
            try
            {
                graph.preview.transform.DOScale(0, .25f).SetEase(Ease.OutBounce).OnComplete(() => graph.preview.SetActive(false));


                // Boards each ready character standing at this stop who was not just dropped off
                // in this run. justTransported stops someone from being picked up again right
                // after being unloaded. Characters taken from Carthage go to lgToSurface and all
                // others to lgToCarthage.
                foreach (var lgu in LyokoGuerrier.listeLG.Where( lgu => lgu.IsReadyForTransporteur() && !lgu.virtualProtocols.justTransported && lgu.GetGuide().GetTerritoire() == current ))
                {
                    if (lgu.GetGuide().GetTerritoire() == VarG.carthage)
                    {
                        lgToSurface.Add(lgu);
                        VmapVfx.Create(FxType.explosionMinis, VarG.carthageParam.arena.transform.position, destination, destination.gameObject.layer);
                    }
                    else
                    {
                        lgToCarthage.Add(lgu);
                        VmapVfx.Create(FxType.explosionMinis, current.GetEmplacementByName("limite").transform.position, destination, destination.gameObject.layer);
                    }
                    lgu.GetGuide().vehicleProfile.GetIn_Transporteur();
                }
            
                // A real arrival at Carthage unloads lgToCarthage, except franz and characters
                // that are not virtualized, and the run ends. On the fake departure this block is
                // skipped, so the run goes on.
                if(current == VarG.carthage)
                {
                    if (!fakeDepart)
                    {
                        foreach (var lgu in lgToCarthage.Where( lgu => lgu.IsVirt() && lgu != VarG.franz))
                        {
                            lgu.GetGuide().vehicleProfile.GetOut_Transporteur(current);
                            lgu.virtualProtocols.justTransported = true;
                        }
                        lgToCarthage.Clear();
                        End();
                        return;
                    }
                }
                else
                {
                    // At a surface stop, lgToSurface is unloaded except franz and characters that
                    // are not virtualized. The list is then cleared in full, including any skipped
                    // entries.
                    foreach (var lgu in lgToSurface.Where(lgu => lgu.IsVirt() && lgu != VarG.franz))
                    {
                        lgu.GetGuide().vehicleProfile.GetOut_Transporteur(current);
                        lgu.virtualProtocols.justTransported = true;
                    }
                    lgToSurface.Clear();
                }

                Debug.Log("lgToSurface.count= " + lgToSurface.Count + " | lgToCarthage.count= " + lgToCarthage.Count);
                
                // If the next stop equals the current one, or is Carthage with nobody to bring
                // back, the run ends here.
                destination = GetNextDestination();
                
                Debug.Log("new destination: " + destination);

                if ( destination != current)
                {
                    if (destination == VarG.carthage && lgToCarthage.Count == 0)
                    {
                        End();
                        return;
                    }

                    graph.lwNamesField.text = "";
                    foreach (var lg in LyokoGuerrier.listeLG.Where(lg => lg.IsVirt() && lg.GetGuide().vehicleProfile.inTransporteur))
                        graph.lwNamesField.text += lg.nomTraduit + " ";
                    graph.transferStepsField.text = current.GetTranslatedName();

                    graph.line.enabled = false;
                    // The transporter waits at this stop, with status waitingAtDestination, before
                    // the next departure.
                    VarG.transporter.StartCoroutineWaitOnField();
                }
                else
                {
                    End();
                }
            }
            catch (Exception e)
            {
                // The exception is reported on screen and logged. The status stays
                // waitingAtDestination, as set above.
                MSG.AffCriticalInfo("Transporter Arrival " + e);
                Debug.LogException(e);
            }
        }
        /// <summary>
        /// Returns the transporter to inactive, clears the display, shows the auto-close gauge and
        /// clears justTransported on every character.
        /// </summary>
        void  End()
        {
            graph.lwNamesField.text = "";
            graph.transferStepsField.text = "";
            Debug.Log("transporter ended, no more LW to go look for or drop");
        
            VarG.transporter.status = TransporterStatus.inactif;
            graph.dot.SetActive(false);
            graph.ideogrammesAnimator.Play("ideogrammes_idle");
            graph.loopAudioSource.Stop();
            graph.autoCloseGauge.Display();

            foreach (var lgu in LyokoGuerrier.listeLG)
                lgu.virtualProtocols.justTransported = false;
        }

        /// <summary>
        /// With no surface sector, raises an anomaly and returns Carthage. Otherwise it returns the
        /// territory of the first character in listeLG who is waiting on a surface territory,
        /// ready, virtualized, not franz and not just dropped off, so pickups come before going
        /// back. If there is no such character, a transporter at Carthage goes to a random surface
        /// sector; one elsewhere returns to Carthage.
        /// </summary>
        public Territoire GetNextDestination() {
    
            if (VarG.scLyoko.GetExistingSurfaceSector().Count == 0)
            {
                CompAnomalyQuery(AnomalyString.noSectorAvailableFromTransporter); 
                return VarG.carthage;
            }
            
            foreach (var lg in LyokoGuerrier.listeLG)
            {
                if ( !lg.virtualProtocols.justTransported &&
                    lg.IsVirt() && 
                    lg != VarG.franz &&
                    lg.IsOnTerritoireDeSurface() && 
                    lg.IsReadyForTransporteur())
                    return lg.GetGuide().GetTerritoire();
            }
            
            if(current == VarG.carthage) {
                Debug.Log("on prend une destination random (on a personne à aller chercher sur la surface, par contre on a des gens qui veulent y aller depuis carthage");
                return VarG.scLyoko.GetExistingSurfaceSector()[UnityEngine.Random.Range(0, VarG.scLyoko.GetExistingSurfaceSector().Count)];
            }
            Debug.Log("plus personne à prendre et - ou à déposer, on retourne sur carthage");
            return VarG.carthage;
        }
    }
}
