/*
 * Shared view for a launchable operation aimed at one CharacterBase target. Launch runs the
 * CanLaunch checks, which are the loading window, a chosen target, not already launched, and the
 * subclass CanLaunchAdd. It then sets launched, plays animations and a sound and calls OnLaunched.
 * Stop calls OnStopped and resets the same state. UpdateBigBars turns launched and target into one
 * animation state for every bar.
 */
using UnityEngine;
using UnityEngine.UI;
using IFSCL.UI;
using TMPro;
using UnityEngine.Serialization;

namespace IFSCL.Programs
{
    public class FGenericCodeKeyPrefab : FContentPrefab
    {

        public CharacterBase target;
        /// <summary>
        /// True between a successful Launch and Stop. It blocks a second launch and selects the
        /// confirm bar animation.
        /// </summary>
        public bool launched = false;
        public Animator[] barsAnims;
        public ArrowsInverse arrowsInverse;
        public TextMeshProUGUI secondaryTXT;
        public TextMeshProUGUI targetTXT;
        public Animator animator;
        [FormerlySerializedAs("loadingWindow")] public MiniWindow miniLoadingWindow;
        public Color loadingGradientHaut;
        public Color loadingGradientBas;
        public Color loadingGradientFillColor;

        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);
            // The loading window is optional; when present, it is kept from deleting itself.
            if (miniLoadingWindow)
            {
                miniLoadingWindow.canAutoDelete = false;
            }
        } 



        //####################################################################################################################################
        //#################TARGET###########################################################################################################
        //####################################################################################################################################

        public virtual void UpdateTarget()
        {
            // CharacterBase.aucun shows "---"; any other target shows the nomTraduit of its
            // LyokoGuerrier. The bars are refreshed because the target changes idle versus wait.
            targetTXT.text = target == CharacterBase.aucun ? "---" : LyokoGuerrier.GetByCharacter(target).nomTraduit;
            UpdateBigBars();

        }


        public virtual void OnGenericWindowComplete()
        {
        }

        /// <summary>
        /// True only while the loading window exists and its own GameObject is active; false when
        /// no window is assigned.
        /// </summary>
        public bool IsFirstLoadingRequired()
        {
            return miniLoadingWindow && miniLoadingWindow.gameObject.activeSelf;
        }
        //####################################################################################################################################
        //#################LAUNCH###########################################################################################################
        //####################################################################################################################################
        bool CanLaunch()
        {
            // The checks run in order and the first failure prints its message through link. The
            // subclass check runs last, and the base prints nothing when it fails.
            if (IsFirstLoadingRequired())
            {
                link.PrintSentence(Lw.firstLoadingRequired);
                return false;
            }
            if (target == CharacterBase.aucun)
            {
                // The chooseXValue anomaly text has its [X] placeholder replaced by the localized
                // word for the target kind.
                link.PrintText(MSG.GetAnomaly(AnomalyString.chooseXValue).Replace("[X]", MSG.GetWord(Lw.lyokog)));
                return false;
            }
            if (launched)
            {
                link.PrintSentence(Lw.operationAlreadyStarted);
                return false;
            }
            if (!CanLaunchAdd())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// direct only suppresses the "checking started" message; the state, animation, arrows,
        /// bars and sound happen either way.
        /// </summary>
        public void Launch(bool direct)
        {
            if (!CanLaunch())
            {
                return;
            }
            if (!direct)
            {
                link.PrintText(MSG.GetState(Lw.checkingXStarted).Replace("[X]", LyokoGuerrier.GetByCharacter(target).nomTraduit));
            }

            launched = true;
            animator.Play("FCodeGenericLaunch");
            arrowsInverse.SetOn();
            UpdateBigBars();
            link.PlayOneShot(Singleton<BanqueSonore>.Instance.data.nkillerStarted);
            // The hook runs after launched is set and the bars are updated, so overrides see the
            // launched state.
            OnLaunched();
        }

        protected virtual bool CanLaunchAdd()
        {
            return true;
        }
        protected virtual void OnLaunched()
        {

        }
        protected virtual void OnStopped()
        {

        }


        //####################################################################################################################################
        //#################STOP#############################################################################################################
        //####################################################################################################################################
        public void Stop()
        {
            // The hook runs before launched is cleared, so overrides can still read it. Stop also
            // works when nothing was launched: the animations reset, but no message or sound
            // plays.
            OnStopped();

            animator.Play("FCodeGenericStop");
            if (launched && target != CharacterBase.aucun)
            {
                link.PrintText(MSG.GetState(Lw.checkingXStopped).Replace("[X]", LyokoGuerrier.GetByCharacter(target).nomTraduit));
                link.PlayOneShot(Singleton<BanqueSonore>.Instance.data.nkillerFinished);
            }
            launched = false;
            arrowsInverse.SetOff();
            UpdateBigBars();

        }
        //####################################################################################################################################
        //#################BigBars##########################################################################################################
        //####################################################################################################################################
        public void UpdateBigBars()
        {
            // Launched always gives confirm. Not launched with target aucun gives idle. Not
            // launched with any other target gives wait.
            string anm =
                launched == true
                    ? "locatorBigBarConfirm"
                    : target == CharacterBase.aucun ? "locatorBigBarIdle" : "locatorBigBarWait";
            foreach (Animator anmBar in barsAnims)
            {
                anmBar.Play(anm);
            }
        }




        public bool IsFirstLoading()
        {
            // Unlike IsFirstLoadingRequired, this also requires the program to be open, through
            // link.IsOpen(false).
            return link.IsOpen(false) && miniLoadingWindow.gameObject.activeSelf;
        }
    }
}
