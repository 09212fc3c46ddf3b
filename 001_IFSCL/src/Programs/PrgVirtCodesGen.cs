/*
 * Runs a code-generation window as a progress counter tied to a Supercalculateur. A MainTimer
 * calls OnIncrement on each tick. Each tick adds 1 to tauxChargement until it reaches 100, and the
 * next tick closes the window. When the close finishes, the first territory of linkedMv gains virt
 * and devirt codes, a jingle plays and the timer stops. A clock time skip jumps straight to 100
 * and closes at once. linkedMv is dereferenced on close, so SetupMv must be called first, or the
 * save loader restores it from a stored id.
 */
using IFSCL.Database;
using IFSCL.Save;
using IFSCL.VirtualWorld;
using Unity.VisualScripting;

namespace IFSCL.Programs
{
    public class PrgVirtCodesGen : ProgramsF<FVirtCodesGenPrefab>
    {
        public readonly MainTimer T_VirtCodesIntervale = new MainTimer("T_VirtCodesIntervale");
        public Supercalculateur linkedMv;
        public float tauxChargement = 0;
        /// <summary>
        /// Assigned in OnGraphCreated, so it refers to the most recently created instance.
        /// </summary>
        public static PrgVirtCodesGen Instance;
        
        public override void OnGraphCreated()
        {
            Instance = this;
            // The timer is only wired to OnIncrement here; OnOpenFinished starts it.
            T_VirtCodesIntervale.InvokeSetup(OnIncrement);
        }

        public override void OnOpenStarted(bool direct)
        {
            // Progress restarts from zero on every opening.
            tauxChargement = 0;
            graph.StartUpdate();
            graph.UpdateValues(tauxChargement);
        }

        public override void OnOpenFinished(bool direct)
        {
            T_VirtCodesIntervale.Launch(); 
            graph.loopAudioSource.Play();
            PrintSentence("virtCodesGeneration");
        }

        public void SetupMv(Supercalculateur _mv)
        {
            linkedMv = _mv;
        }

        public override void OnCloseFinished()
        {
            linkedMv.listeTerritoires[0].ObtainVirtCodes();
            linkedMv.listeTerritoires[0].ObtainDevirtCodes();
            BanqueSonore.PlayJingle(BanqueSonore.Instance.data.DIARY_DECYPHERED);
            T_VirtCodesIntervale.Stop();
        }

        public override void OnClockTimeSkip()
        {
            // Ignored while the window is opening or closing.
            if (etat == OpenCloseStatus.OPENING || etat == OpenCloseStatus.CLOSING)
                return;
            tauxChargement = 100;
            graph.UpdateValues(tauxChargement);
            graph.loopAudioSource.Stop();
            linkedMv.listeTerritoires[0].ObtainVirtCodes();
            linkedMv.listeTerritoires[0].ObtainDevirtCodes();
            T_VirtCodesIntervale.Stop();
            CloseWin(true);
        }

        public void OnIncrement()
        {
            // Starting from 0, 100 ticks bring the value to 100, and the 101st tick takes the else
            // branch and closes the window.
            if (tauxChargement < 100)
            {
                tauxChargement += 1f;
                graph.UpdateValues(tauxChargement);
            }
            else
            {
                // Further ticks do nothing once IsOpen(true) is false, so CloseWin is not called
                // again.
                if (!IsOpen(true))
                    return;
            
                graph.loopAudioSource.Stop();
                CloseWin();
            }
        }

        public override void Load_Param_FromSavegame_PRE_OPEN(ProgramsFData data)
        {
            base.Load_Param_FromSavegame_PRE_OPEN(data);
            // A stored id of -1 means no supercalculator was linked, and linkedMv is left
            // unchanged.
            if (data.virtCodesGeneratorScID != -1)
                SetupMv(Supercalculateur.GetSC_ByListId(data.virtCodesGeneratorScID));
        }
    }
}
