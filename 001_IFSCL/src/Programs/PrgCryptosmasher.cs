/*
 * Runs a five-digit code-cracking sequence on behalf of another program window. Configurer checks
 * that both windows are open and that the target accepts crypto, then asks for energy, stores the
 * target in the static configActionF and calls Calculer. Calculer picks the code (the selected sea
 * sensor's key for the PC sea-sensors program, otherwise a random number) and starts the timer.
 * Each tick of the timer runs OnIncrement, which scrambles the digits not yet found and locks one
 * more digit whenever the tick count reaches a threshold. After the fifth digit, CompleterCalcul
 * notifies the target, and AnnulerCalcul handles aborts. Boost and PoweringDown swap energy upkeep
 * and visuals, but only while no calculation is running.
 */
using UnityEngine;
using UnityEngine.UI;
using IFSCL;
using IFSCL.RealWorld;
using IFSCL.AbstractWorld;
using IFSCL.Save;
using static IFSCL.MSG;

namespace IFSCL.Programs
{
    public class PrgCryptosmasher : ProgramsF<FCryptosmasherPrefab>
    {
        #region Vars
        #region MainTimers
        /// <summary>
        /// Calls OnIncrement once it is hooked up in OnGraphCreated; IsRunning on this timer is the
        /// guard that blocks boosting, unboosting and reconfiguring during a calculation.
        /// </summary>
        public MainTimer T_CryptoCalculating = new MainTimer("T_CryptoCalculating", 0.09f);
        #endregion

        #region PermVars
        /// <summary>
        /// Always five characters with leading zeros, e.g. 42 becomes "00042"; OnIncrement reveals
        /// it one character at a time and TryValidateDirect compares typed input to it.
        /// </summary>
        public static string                                        currentCode = "00000";
        /// <summary>
        /// Number of ticks before the first digit locks: 10 normally, 30 for the sea-sensors
        /// target, which delays every digit by 20 ticks.
        /// </summary>
        private int                                                 extraTimeNeeded = 10;
        /// <summary>
        /// The program waiting for the result; it is set in Configurer and set back to null after
        /// completion or cancellation, and TryValidateDirect refuses to complete while it is null.
        /// </summary>
        public static ProgramsF configActionF;
        #endregion

        #region TempVars
        /// <summary>
        /// Position of the digit being computed, from 0 to 5; digits below it are final and are no
        /// longer scrambled.
        /// </summary>
        private static int numeroChiffreEnCalcul;
        /// <summary>
        /// Tick counter for the current calculation; it is reset to 0 in Calculer together with the
        /// digit position.
        /// </summary>
        private static int index;
        #endregion
        #endregion

        #region Retours Fonctionnels
        public override void OnGraphCreated()
        {
            // Boost and PoweringDown later overwrite maintien on this same cryptoSmasher entry, so
            // the upkeep this profile charges follows the boost state.
            energyProfile = new EnergieNeeder(DepensesEnergetiques.cryptoSmasher, 0, GetWindowTitleName(ProgramConfigName.CRYPTOSMASHER));
            T_CryptoCalculating.InvokeSetup(OnIncrement);
        }
        //Boost
        #region Boost
        public void Boost()
        {
            // Boosting twice would replay the sound and the resize, so an already boosted graph
            // returns at once.
            if (graph.boosted)
                return;
            if (IsOpen(true))
            {
                if (!T_CryptoCalculating.IsRunning())
                {
                    PrintSentence("increaseCalculationPower");
                    graph.OnBoost();
                    // Upkeep only rises when the window is open and idle, because a running
                    // calculation has already been charged at the old rate.
                    DepensesEnergetiques.cryptoSmasher.maintien = DepensesEnergetiques.cryptoSmasherBoost;
                    Crypto3D.instance.OnBoost();
                    ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.cryptoConfirm);
                    PushFront(false);
                    // Boosted mode uses a taller window (226 instead of 171).
                    ScaleUpWindow();
                }
            }
        }
        public void PoweringDown()
        {
            if (!graph.boosted)
                return;
            // Same idle rule as Boost, which is why OnCloseFinished stops the timer before it
            // calls this.
            if (!T_CryptoCalculating.IsRunning())
            {
                PrintSentence("decreaseCalculationPower");
                graph.OnUnboost();
                DepensesEnergetiques.cryptoSmasher.maintien = DepensesEnergetiques.cryptoSmasherBase;
                Crypto3D.instance.OnUnboost();
                ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.cryptoConfirm);
                PushFront(false);

                // Upkeep and visuals are reset even if the window is no longer open; only the
                // resize needs it open.
                if (IsOpen(true))
                    ScaleDownWindow();
            }
        }
        #endregion
        //Close
        #region Close
        public override void OnCloseFinished()
        {
            // Energy goes back and the timer stops first, so the PoweringDown call below passes
            // its not-running check.
            energyProfile.GiveBackEnergy(true, true);
            T_CryptoCalculating.Stop();

            foreach (Image img in graph.listeChiffres)
                img.sprite = SpriteSheet.GetByNameInSpritesheet(DataLoader.cryptoNumber_sp, "sps_cryptoNumbers_s0");

            Crypto3D.instance.animator.Play("cryptoIdle");

            graph.StopTxt();

            // Leaving a closed window boosted would keep the boosted upkeep, so closing always
            // drops back to base power.
            PoweringDown();

            Crypto3D.instance.Hide(false);
        }
        #endregion
        //Open
        #region Open
        public override void OnOpenCall()
        {
            // Opens at the unboosted size; ScaleUpWindow and ScaleDownWindow switch the height
            // between 171 and 226 at the same width.
            ChangerTailleOriginelle(370, 171, true, true);
        }

        public void ScaleUpWindow()
        {
            ChangerTailleOriginelle(370, 226);
        }

        public void ScaleDownWindow()
        {
            ChangerTailleOriginelle(370, 171);
        }

        public override void OnOpenStarted(bool direct)
        {
            // The 3D view is loaded into the scene on first use, because Show below needs the
            // instance to exist.
            if (Crypto3D.instance == null)
                Camera3D_Manager.LoadInScene("Crypto3D");

            Crypto3D.instance.Show(true);

            graph.errorAnim.SetActive(false);

            graph.PlayTxt();

            ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.cryptoInit);

            foreach (Image img in graph.listeChiffres)
                img.sprite = SpriteSheet.GetByNameInSpritesheet(DataLoader.cryptoNumber_sp, "sps_cryptoNumbers_s0");

            graph.UpdateColor();
        }
        #endregion
        //Boutons
        #region Boutons
        public void TryValidateDirect(string a)
        {
            if (!IsOpen(false))
            {
                PrintNotOpened();
                return;
            }

            // The match must be exact, leading zeros included: "00042" matches but "42" does not.
            // A match skips the remaining ticks, but CompleterCalcul can still cancel if the
            // target needs a boost.
            if (a == currentCode && configActionF != null)
                CompleterCalcul();
            else
            {
                CompAnomaly(MSG.GetWord("incorrectValue"), MSG.GetWord("invalidateCodeCrypto"));
            }
        }
        #endregion

        #region API INTERNE
        public void Configurer(ProgramsF _actionF)
        {
            if (!IsOpen(false))
            {
                PrintNotOpened();
                return;
            }

            // Ignored while a calculation runs, so configActionF is not replaced partway through.
            if (T_CryptoCalculating.IsRunning())
                return;

            if (!_actionF.IsOpen(true))
            {
                _actionF.PrintNotOpened();
                return;
            }

            if (!_actionF.CanReceiveCrypto())
                return;


            // The replika factory map is refused while its sealed-doors timer is running.
            if (_actionF.GetType() == typeof(PrgReplikaFactoryMap) && VarG.replikaParam.CU_DoorsSealed != null && VarG.replikaParam.CU_DoorsSealed.IsRunning() == true)
            {
                CompAnomaly(AnomalyString.CU_DenyCryptoStart);
                return;
            }


            // Energy is requested only after every refusal check, so a refused request costs
            // nothing.
            if (!AskForEnergyAndSEND(true))
                return;

            configActionF = _actionF as ProgramsF;

            PushFront(false);
            Calculer();
        }
        #endregion

        #region Calcul
        public void Calculer()
        {
            // Every digit shows the s0 sprite again, clearing the result of the previous run.
            foreach (Image img in graph.listeChiffres)
                img.sprite = SpriteSheet.GetByNameInSpritesheet(DataLoader.cryptoNumber_sp, "sps_cryptoNumbers_s0");

            graph.UpdateColor();

            index = 0;
            numeroChiffreEnCalcul = 0;

            graph.PlayTxt();

            // The animation restarts from time 0, picking the boosted clip if the graph is
            // boosted.
            if (graph.boosted) Crypto3D.instance.animator.Play("cryptoBoostAnm", -1, 0f);
            else Crypto3D.instance.animator.Play("cryptoAnm", -1, 0f);

            // The sea-sensors target gets 20 more ticks before each digit locks (30 instead of
            // 10).
            if (configActionF == GetAByOS<PrgSeaSensors>(OSTarget.PC, false))
                extraTimeNeeded = 30;
            else
                extraTimeNeeded = 10;

            configActionF.OnCryptoStart();

            if (configActionF == GetAByOS<PrgSeaSensors>(OSTarget.PC, false))
            {
                if (GetAByOS<PrgSeaSensors>(OSTarget.PC, false).selectedSc == null)
                    Debug.LogError("seleectedSc is NULL in digitalSeaSensors");
                // The code comes from the selected sea sensor's numeric key, padded to five
                // digits.
                currentCode = string.Format("{0:00000}", GetAByOS<PrgSeaSensors>(OSTarget.PC, false).selectedSc.accesClefNumerique);
            }
            else
                currentCode = string.Format("{0:00000}", Mathf.FloorToInt(UnityEngine.Random.Range(0f, 99999f)));


            T_CryptoCalculating.Launch();
        }

        //MainTimer T_CryptoCalculating
        public void OnIncrement()
        {
            // If the target window closes, the calculation aborts with an anomaly instead of
            // ticking on.
            if (!configActionF.IsOpen(true))
            {
                AnnulerCalcul(false);
            }
            else
            {
                int chiffreAleatoire;

                //reset tous les chiffres pas encore trouvés à un chiffre aléatoire
                for (int i = 0; i < graph.listeChiffres.Count; i++)
                {
                    // Only digits at or past the current position get a new random s-sprite;
                    // digits already locked keep their o-sprite.
                    if (i >= numeroChiffreEnCalcul)
                    {
                        chiffreAleatoire = UnityEngine.Random.Range(0, 10);
                        graph.listeChiffres[i].sprite = null;

                        graph.listeChiffres[i].sprite = SpriteSheet.GetByNameInSpritesheet(DataLoader.cryptoNumber_sp, "sps_cryptoNumbers_s" + chiffreAleatoire.ToString());
                    }
                }

                //reset chiffres en cours de calcul à un chiffre noirci aléatoire au hasard
                for (int i = 0; i < graph.listeChiffres.Count; i++)
                {
                    chiffreAleatoire = UnityEngine.Random.Range(0, 10);
                    // Each unfound digit has a 1-in-10 chance (a roll of 0) to flash, and since
                    // only 0 passes, the sprite is always the b0 variant.
                    if (i >= numeroChiffreEnCalcul && chiffreAleatoire == 0)
                    {
                        graph.listeChiffres[i].sprite = null;

                        graph.listeChiffres[i].sprite = SpriteSheet.GetByNameInSpritesheet(DataLoader.cryptoNumber_sp, "sps_cryptoNumbers_b" + chiffreAleatoire.ToString());
                    }
                }


                // algoryth crypto
                if (index >= (numeroChiffreEnCalcul * 10) + extraTimeNeeded)
                {
                    graph.listeChiffres[numeroChiffreEnCalcul].sprite = null;

                    // The revealed digit is the character of currentCode at this position, shown
                    // with its o-sprite.
                    graph.listeChiffres[numeroChiffreEnCalcul].sprite = SpriteSheet.GetByNameInSpritesheet(DataLoader.cryptoNumber_sp, "sps_cryptoNumbers_o" + currentCode.Substring(numeroChiffreEnCalcul, 1));

                    if (graph.boosted) graph.listeChiffres[numeroChiffreEnCalcul].color = graph.boostNumberColor;
                    else graph.listeChiffres[numeroChiffreEnCalcul].color = graph.unboostNumberColor;
                    numeroChiffreEnCalcul++;



                    // Digits one to four get a confirm sound; the fifth gets the completion sound
                    // from CompleterCalcul.
                    if (numeroChiffreEnCalcul != 5)
                    {
                        if (graph.boosted) ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.cryptoConfirmBoosted);
                        else ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.cryptoConfirm);
                    }

                }
                else if (graph.boosted)
                    ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.cryptoBipBoosted);
                else
                    ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.cryptoBip);

                if (numeroChiffreEnCalcul == 5)
                {
                    // The return skips index++, and CompleterCalcul stops the timer, so no further
                    // tick runs.
                    CompleterCalcul();
                    return;
                }

                index++;

            }

        }
        #endregion

        #region Sequence
        public void AnnulerCalcul(bool _fromCmd, bool _fromBoostNeeded = false)
        {
            // A cancel that comes from a command skips the error animation and the anomaly; the
            // cleanup below always runs.
            if (!_fromCmd)
            {
                graph.errorAnim.SetActive(true);
                CompAnomaly(_fromBoostNeeded ? AnomalyString.Crypto_Abort_BoostNeeded : AnomalyString.Crypto_Abort);
            }

            Debug.Log("cancelcrypto");

            Crypto3D.instance.animator.Play("cryptoIdle", -1, 0f);

            graph.StopTxt();

            ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.cryptoConfirmCancelled);

            // The target is notified before configActionF is cleared at the end, since this line
            // needs it.
            configActionF.OnCryptoCancelled();

            energyProfile.GiveBackEnergy(true, true);

            T_CryptoCalculating.Stop();

            foreach (Image img in graph.listeChiffres)
                img.sprite = SpriteSheet.GetByNameInSpritesheet(DataLoader.cryptoNumber_sp, "sps_cryptoNumbers_s0");
            graph.UpdateColor();

            configActionF = null;
        }

        public void CompleterCalcul()
        {
            // This check runs for both ways of finishing (the last tick and a typed code), so an
            // unboosted run for a target that needs a boost is cancelled with the boost-needed
            // anomaly.
            if (!graph.boosted && configActionF.RequireBoostedCrypto())
            {
                AnnulerCalcul(false, true);
                return;
            }

            Debug.Log("endCalcul");
            Crypto3D.instance.animator.Play("cryptoIdle", -1, 0f);

            graph.StopTxt();

            ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.cryptoConfirmCompleted);

            configActionF.OnCryptoCompleted();

            energyProfile.GiveBackEnergy(true, true);

            T_CryptoCalculating.Stop();

            // Cleared after the target is notified, so a new Configurer call starts from an empty
            // state.
            configActionF = null;

            graph.autoCloseGauge.Display();
        }
        #endregion
        #endregion
    }
}
