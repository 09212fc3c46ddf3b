/*
 * Drives a window bound to one cocoon and to the core of the supercomputer holding it, and plays
 * damage effects on it. DisplayCocoon records the cocoon and shares its core with the graph.
 * DoDamageFX animates hits and a shield-down pulse on the damage gradients. Execution opens the
 * window only while the Lyoko supercomputer's shell is connected.
 */
using System;
using Cinemachine;

using UnityEngine;
using DG.Tweening;
using IFSCL;
using static IFSCL.CinematicAssetManager;
using static IFSCL.TouchTools;
using DG.Tweening.Core.Enums;
using Random = UnityEngine.Random;
using IFSCL.RealWorld;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
    public class PrgEphemeralCreation : ProgramsF<FEphemeralCreationPrefab>
    {

        public int IDUniv_aff = -1;

        ParticleSystem hitParticleSystem;
        ParticleSystem shieldDownParticleSystem;

        VirtualCore linkedCore;

        /// <summary>
        /// Stores the cocoon's universe ID and resolves the core of its supercomputer, handing the
        /// same core to the graph so both refer to it.
        /// </summary>
        public void DisplayCocoon(int _IDuniv)
        {
            IDUniv_aff = _IDuniv;
            linkedCore = VmapCocoon.GetByUnivID(_IDuniv).GetSuperc().core;
            graph.linkedCore = linkedCore;
        }

        public override void Raz_FromFenleren()
        {
        }

        public override void Raz_FromRestart()
        {
        }




        /// <summary>
        /// Hit particles play only when withFX is true. A shield-down pulse chains two DOTween
        /// steps through OnComplete. First the gradients fade fully in and scale to 1.3 over 2
        /// seconds. Then they fade out and shrink to 0.5 over 3 seconds.
        /// </summary>
        public void DoDamageFX(bool animBringDownShield, bool withFX = false)
        {
            if (withFX) hitParticleSystem.Play();

            if (animBringDownShield)
            {
                shieldDownParticleSystem.Play();
                graph.damageGradients.DOFade(1, 2).OnComplete(() => graph.damageGradients.DOFade(0, 3));
                graph.damageGradients.transform.DOScale(1.3f, 2).OnComplete(() => graph.damageGradients.transform.DOScale(0.5f, 3));
            }
        }

        /// <summary>
        /// A zero-duration fade hides the damage gradients at once, so every pulse starts from
        /// invisible.
        /// </summary>
        public override void OnOpenStarted(bool direct)
        {
            graph.damageGradients.DOFade(0, 0);
        }

        public override void OnOpenFinished(bool direct)
        {
            graph.PlayOneShot(Singleton<BanqueSonore>.Instance.data.annexe);
        }

        public override void OnCloseStarted(bool direct = false)
        {
            graph.PlayOneShot(Singleton<BanqueSonore>.Instance.data.annexe);
        }


        /// <summary>
        /// From CLOSED, opening requires a connected Lyoko shell; otherwise a not-connected anomaly
        /// shows when messages are enabled. Any other state only reports that the window is already
        /// open.
        /// </summary>
        public override void Execution(bool _withErrorMessage = true, bool _direct = false)
        {
            if (etat == OpenCloseStatus.CLOSED)
            {
                if(VarG.scLyoko.IsShellConnected())
                            OpenWin(_withErrorMessage, _direct);
                else
                {
                    if (_withErrorMessage) CompAnomalyString(AnomalyString.MEGASCAN_NOT_CONNECTED, default(TimeSpan), ReadmeCat.STATUT);

                }
            }
            else
            {
                    if (_withErrorMessage) PrintAlreadyOpened();            
            }
        }
    }
}
