/*
 * Forwards Unity animation events to the programs, managers and objects they affect. Each public
 * method is a parameterless or single-string method on a MonoBehaviour, the form an animation
 * event can call. Most of them look up a program through ProgramsF, either by OS or through the
 * supercalculator accessor, or use a static instance, and then call one method on it, play one
 * BanqueSonore clip, or change this object's active state. Methods that use prgLink need that
 * field set on the object, and some also need its link or its runtime type to be a particular
 * program. Several calls check GameScene.initEnd or Application.isPlaying first, so an event that
 * fires before the scene has finished initialising, or outside play mode, does nothing.
 */
using IFSCL.AbstractWorld;
using IFSCL.Programs;
using IFSCL.RealWorld;
using IFSCL.SpriteColorFX;
using IFSCL.UI;
using IFSCL.VirtualWorld;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.Serialization;

namespace IFSCL
{
    public class AnimationEvents : MonoBehaviour, IAnimationEventsCloseHandler
    {
        /// <summary>
        /// FormerlySerializedAs makes Unity load data saved under the field name contentLink into
        /// prgLink, so scenes and prefabs serialized with that name keep their reference.
        /// </summary>
        [FormerlySerializedAs("contentLink")]
        public FContentPrefab prgLink;

        /// <summary>
        /// Opens nothing unless the XanaOs LyokoConnect program reports transCompleted; in that
        /// case it calls ActiverHolomap with false.
        /// </summary>
        public void callHoloMap_FromHoloLighter()
        {
            if (ProgramsF.GetAByOS<PrgLyokoConnect>(OSTarget.XanaOs).GetStatus()==ConnexionStatus.transCompleted)
            {
                LabLocManager.instance.holoManager.ActiverHolomap(false);
            }
        }
        public void Anm_CallUnixFsn()
        {
            Debug.Log("Anm_CallUnixFsn");
        }
        /// <summary>
        /// Logs, then destroys. Unity's Destroy takes effect at the end of the frame, so the rest
        /// of this frame still sees the object.
        /// </summary>
        public void destroySelf()
        {
            Debug.Log("destroySelf animation event");
            Destroy(gameObject);
        }
        /// <summary>
        /// Same as destroySelf, but without the log line.
        /// </summary>
        public void DestroyItSelf()
        {
            Destroy(gameObject);
        }
    
        /// <summary>
        /// The null check on displayedTerritoire stops the status reads from throwing when no
        /// territory is shown. OnDestroyFilterComplete runs only for dma_INFECTED or dma_NONE, and
        /// every other status is ignored.
        /// </summary>
        public void VmapDestroyFilterComplete()
        {
            if (ProgramsF.GetAByOS<PrgVirtualMap>(OSTarget.XanaOs).displayedTerritoire != null)
            {
                if (ProgramsF.GetAByOS<PrgVirtualMap>(OSTarget.XanaOs).displayedTerritoire.GetStatus() == VirtualBuildStatus.dma_INFECTED || ProgramsF.GetAByOS<PrgVirtualMap>(OSTarget.XanaOs).displayedTerritoire.GetStatus()==VirtualBuildStatus.dma_NONE)
                {
                    ProgramsF.GetAByOS<PrgVirtualMap>(OSTarget.XanaOs).OnDestroyFilterComplete();
                }
            }
        }
    
    
        public void activeFalse()
        {
            gameObject.SetActive(false);
        }
    
        /// <summary>
        /// Needs this object to have a parent. At the root, transform.parent is null and this line
        /// throws.
        /// </summary>
        public void SetParentActiveFalse()
        {
            gameObject.transform.parent.gameObject.SetActive(false);
        }
        /// <summary>
        /// Stops this object's Animator. GetComponent must find an Animator on the same object.
        /// </summary>
        public void setAnimatorOFF()
        {
            GetComponent<Animator>().enabled = false;
        }
    
        /// <summary>
        /// sigle comes from the animation event's string parameter and goes unchanged to the XanaOs
        /// virtual map locator. Before initEnd the event is dropped.
        /// </summary>
        public void locChangeSectorSigle(string sigle)
        {
            if (GameScene.initEnd)
            {
                ProgramsF.GetAByOS<PrgVirtualMap>(OSTarget.XanaOs).graph.rawLocator.locChangeSectorSigle(sigle);
            }
        }

        /// <summary>
        /// The locate beep plays only after init and only while the virtual map is not open.
        /// </summary>
        public void locBlip()
        {
            if (GameScene.initEnd && ProgramsF.GetAByOS<PrgVirtualMap>(OSTarget.XanaOs).etat!=OpenCloseStatus.open)
            {
                ProgramsF.GetAByOS<PrgVirtualMap>(OSTarget.XanaOs).PlayOneShot(Singleton<BanqueSonore>.Instance.data.locateBip);
            }
        }
    
    
        /// <summary>
        /// The as-cast with ?. skips the call when prgLink.link is not a Generic_PrgTowerscan.
        /// prgLink itself must still be non-null.
        /// </summary>
        public void superscanFin()
        {
            (prgLink.link as Generic_PrgTowerscan)?.OnEndScan();
        }
        public void superscanRechercheSon()
        {
            prgLink.PlayOneShot(Singleton<BanqueSonore>.Instance.data.superscanRecherche);
        }

        /// <summary>
        /// Silent when the link is not a tower scan, or when GetScannedTower(true) returns null.
        /// The found sound plays only for an actual scanned tower.
        /// </summary>
        public void superscanFoundSon()
        {
            if ((prgLink.link as Generic_PrgTowerscan)?.GetScannedTower(true) != null)
            {
                prgLink.PlayOneShot(Singleton<BanqueSonore>.Instance.data.superscanFound);
            }
        }
        public void superscanEndSwitch()
        {
            (prgLink.link as Generic_PrgTowerscan)?.EndSwitch();
        }
    
    
    


        /// <summary>
        /// Ends the current sequence through the loading screen, using TransitionB.
        /// </summary>
        public void anmEndGameEnd()
        {
            SystemWorldCanvas.instance._loadingScreen.EndXana(TransitionType.TransitionB);
        }
    
        public void onAnimEndedWebSat()
        {
        }
    
        /// <summary>
        /// Gated on initEnd, so an event fired during scene setup cannot reach the transition
        /// program before it exists.
        /// </summary>
        public void onAnimEndedAnalysis()
        {
            if (GameScene.initEnd)
            {
                ProgramsF.GetA_SC<PrgTransition>().graph.EndAnalysis();
            }
        }
        /// <summary>
        /// Besides init, the transition program must be open. Play restarts dnaAnalysisStart on the
        /// Animator of analysisEnsemble.abase.
        /// </summary>
        public void onAnim_3DcamAnalysis()
        {
            if (GameScene.initEnd && ProgramsF.GetA_SC<PrgTransition>().IsOpen())
            {
                ProgramsF.GetA_SC<PrgTransition>().graph.analysisEnsemble.abase.GetComponent<Animator>().Play("dnaAnalysisStart");
            }
        }
    
        public void OnTvUpdateTXT()
        {
            Television3D.Instance.UpdateChannel();
        }

        public void OnTvCorrespondanceTXT()
        {
            Television3D.Instance.CorrespondanceTXT();
        }
        /// <summary>
        /// prgLink must be an FTelephonePrefab. With any other type p is null and the next line
        /// throws. Completes the toile with the flags (true, false, false), then unmutes and plays
        /// the first audio source, so at least one source must exist.
        /// </summary>
        public void mVoixEnableToile()
        {
            FTelephonePrefab p = prgLink as FTelephonePrefab;
            p.mvoix_toile.GetComponent<Toile>().Complete(true,false,false);
            p.audioSources[0].mute = false;
            p.audioSources[0].Play();
        }
        /// <summary>
        /// Same type rule as mVoixEnableToile. Shows both wave objects and sets
        /// logicAction.readyTofree.
        /// </summary>
        public void mVoixEnableWaves()
        {
            FTelephonePrefab p = prgLink as FTelephonePrefab;
            p.mvoix_wave02.SetActive(true);
            p.mvoix_wave03.SetActive(true);
            p.logicAction.readyTofree=true;
        }
    
        // analyses
        public void endDnaSolved()
        {
            // Forces the transition program to refresh its transition table once the DNA step
            // finishes.
            ProgramsF.GetA_SC<PrgTransition>().ForceUpdateTransTab();
        }
        /// <summary>
        /// callNextObj, callNextLink and callEndObj each forward one step to the XanaOs inhibitors
        /// graph. Their order is set by where the clip places the events.
        /// </summary>
        public void inhib_callNextObj()
        {
            ProgramsF.GetAByOS<PrgInhibitors>(OSTarget.XanaOs).graph.callNextObj();
        }
        public void inhib_callNextLink()
        {
            ProgramsF.GetAByOS<PrgInhibitors>(OSTarget.XanaOs).graph.callNextLink();
        }
        public void inhib_callEndObj()
        {
            ProgramsF.GetAByOS<PrgInhibitors>(OSTarget.XanaOs).graph.callEndObj();
        }
    
        // analyses
        public void dnaPlaySound_mixIntro()
        {
            // Each dnaPlaySound_ method plays one fixed BanqueSonore clip through prgLink, so
            // prgLink must be set.
            prgLink.PlayOneShot(Singleton<BanqueSonore>.Instance.data.dnaInversionIntro);
        }
        public void dnaPlaySound_mixSuite()
        {
            prgLink.PlayOneShot(Singleton<BanqueSonore>.Instance.data.dnaInversionSuite);
        }
        public void dnaPlaySound_mixEnd()
        {
            prgLink.PlayOneShot(Singleton<BanqueSonore>.Instance.data.dnaInversionEnd);
        }
        public void dnaPlaySound_fusionBlip()
        {
            prgLink.PlayOneShot(Singleton<BanqueSonore>.Instance.data.dnaFusionBlip);
        }       
        public void dnaPlaySound_confusionBlip()
        {
            prgLink.PlayOneShot(Singleton<BanqueSonore>.Instance.data.dnaConfusionBlip);
        }     
        public void dnaPlaySound_introSupplement()
        {
            prgLink.PlayOneShot(Singleton<BanqueSonore>.Instance.data.dnaIntroSupplement);
        }    
        public void dnaPlaySound_materCode_miniPasse()
        {
            prgLink.PlayOneShot(Singleton<BanqueSonore>.Instance.data.dnaMaterCodeMiniPasse);
        }  
        public void dnaPlaySound_materCode_passe()
        {
            prgLink.PlayOneShot(Singleton<BanqueSonore>.Instance.data.dnaMaterCodePasse);
        }
        
        public void journalFranz_ZoomCodeSound()
        {
            // Plays on the XanaOs journal program, not through prgLink.
            ProgramsF.GetAByOS<PrgJournalFranz>(OSTarget.XanaOs).PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonJournalFH_zoomCode);
        }
        public void journalFranz_ZoomFichiers()
        {
            ProgramsF.GetAByOS<PrgJournalFranz>(OSTarget.XanaOs).PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonJournalFH_zoomFichiers);
        }
        public void journalFranz_CallDisplayFiles()
        {
            // Plays the displayFiles state on the Animator of the journal program's graph. That
            // graph object must carry an Animator.
            ProgramsF.GetAByOS<PrgJournalFranz>(OSTarget.XanaOs).graph.GetComponent<Animator>().Play("journalFranzActions_displayFiles");
        }
        
        
    
        public void chuteProgsTower()
        {
            // Static call, needs no instance.
            TowerInterior3D.ChuteProgsTower();
        }
    
        
        public void CallSoundEncrypt(string kind)
        {
            // Returns outside play mode, so a clip previewed in the editor plays no sound. kind
            // must be exactly confirm, letter, movebox or zoom; any other string, including a
            // different case, plays nothing.
            if (!Application.isPlaying){return;}
            switch (kind)
            {
                case "confirm":             
                    ProgramsF.GetAByOS<PrgVocalSynthetizer>(OSTarget.XanaOs).PlayOneShot(Singleton<BanqueSonore>.Instance.data.journalFH_decryptAudio_confirm);
                    break;
                case "letter":
                    ProgramsF.GetAByOS<PrgVocalSynthetizer>(OSTarget.XanaOs).PlayOneShot(Singleton<BanqueSonore>.Instance.data.journalFH_decryptAudio_letterMoves);
                    break;
                case "movebox":
                    ProgramsF.GetAByOS<PrgVocalSynthetizer>(OSTarget.XanaOs).PlayOneShot(Singleton<BanqueSonore>.Instance.data.journalFH_decryptAudio_moveBox);
                    break;  
                case "zoom":
                    ProgramsF.GetAByOS<PrgVocalSynthetizer>(OSTarget.XanaOs).PlayOneShot(Singleton<BanqueSonore>.Instance.data.journalFH_decryptAudio_zoom);
                    break;     
            }
        }
    
    
        public void ScEndOpening()
        {
            // Only ScEndOpening and ScIrisEndOpening check Application.isPlaying. The closing and
            // shrink events forward to SupercalculateurLocManager.instance unconditionally.
            if (!Application.isPlaying){return;}
            SupercalculateurLocManager.instance.Anm_OnEndOuvrirSc();
        }
    
        public void ScEndClosing()
        {
            SupercalculateurLocManager.instance.Anm_OnEndFermerSc();
        }

        public void ScShrinkStarted()
        {
            SupercalculateurLocManager.instance.Anm_OnShrinkStarted();
        }

        public void ScShrinkEnded()
        {
            SupercalculateurLocManager.instance.Anm_OnShrinkEnded();
        }
    
        public void ScIrisEndOpening()
        {
            if (!Application.isPlaying){return;}
            SupercalculateurLocManager.instance.Anm_OnEndIrisOpened();
        }
    
        public void ScIrisEndClosing()
        {
            SupercalculateurLocManager.instance.Anm_OnEndIrisClosed();
        }
    
        public void ScCamEndsShutdownGlitch()
        {
            // Forwards to the RT camera manager once the shutdown glitch animation ends.
            RTCamScManager.Instance.OnAnimCamGlitchShutdownEnded();
        }
    
        #region Solus/Nono
        public void Behaviour_OnOpenEnded()
        {
        }
    
        /// <summary>
        /// Logs only when the object is named exactly scPanneauManette; on any other object the
        /// event does nothing.
        /// </summary>
        public void Behaviour_OnCloseEnded()
        {
            if (gameObject.name=="scPanneauManette")
            {
                Debug.Log("behaviour, on scPanneauManetteCloseEnded");
            }
        }
        #endregion
    }
}
