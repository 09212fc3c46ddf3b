/*
 * Runs the net hack window. The player builds a list of relays stored in NetHack3D, configures the
 * hack with a seven-square progress sequence and runs a password-crack countdown whose result
 * depends on whether the relay addresses match. Relay changes go through AddRelay and
 * ClearRelayList, and both redraw the blocks with UpdateRelaysDisplay. DoConfigure runs the square
 * sequence on the carreaux component and keeps its coroutine in carreauxCC, so a new configure or
 * DoUnConfigure can stop it.
 */
using System.Collections;
using IFSCL.AbstractWorld;
using IFSCL.Database;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    //****************************************************************//
    public class FNetHackPrefab : FContentPrefab<PrgNetHack>
    {
        //***********************************************//
        public CountdownDisplay CU_Display;
        public CountdownUnit CU_Base;
        Coroutine carreauxCC;
        public CarreauxSept carreaux;
        public NetRelayBlock[] relayBlocks=new NetRelayBlock[0];

        public Image readyToExe;

        //***********************************************************************//
        public void OnCountdownLaunch()
        {
            // The countdown length comes from the current netHackPasswordCrackTime balance value.
            CU_Base.SetTimer(GameBalanceREF.GetByEnum(GameBalanceType.netHackPasswordCrackTime).GetCurrentValue());
            NetHack3D.instance.ZoomOut();
        }

        public void OnCountdownComplete()
        {
            if (NetHack3D.instance.AreAddressCorresponding())
            {
                PlayOneShot(Singleton<BanqueSonore>.Instance.data.webPasswordCrack);
                logicAction.PrintText(MSG.GetWord("relaysResult").Replace("[X]", MSG.GetWord("succeded")));
            }
            else
            {
                PlayOneShot(Singleton<BanqueSonore>.Instance.data.webPageDisconnected);
                logicAction.PrintText(MSG.GetWord("relaysResult").Replace("[X]", MSG.GetWord("failed")),MSGcolor.wrong);
                // A failed crack empties the relay list, so the relays must be entered again.
                ClearRelayList();
                UpdateRelaysDisplay();
            }
        }

        public void ClearRelayList()
        {
            PlayOneShot(Singleton<BanqueSonore>.Instance.data.webPasswordHide);
            NetHack3D.instance.addedRelays.Clear();
            UpdateRelaysDisplay();
        }
        public void AddRelay(string _s)
        {
            PlayOneShot( Singleton<BanqueSonore>.Instance.data.webItemSelect);
            NetHack3D.instance.AddRelay(_s);
            UpdateRelaysDisplay();
        }

        public override void OnOpenStarted(bool direct)
        {
            if (VarG.otherData.netHack_configDone)
            {
                carreaux.Complete(true);
            }
            else
            {
                carreaux.Raz(true);
            }
            UpdateRelaysDisplay();
        }

        public void UpdateRelaysDisplay()
        {
            var count = 0;
            // Each block shows the relay at its own index or is blanked. For example, two relays
            // on four blocks fill blocks 0 and 1 and blank blocks 2 and 3; relays beyond the block
            // count are not shown.
            foreach (var t in relayBlocks)
            {
                if (NetHack3D.instance.addedRelays.Count > count)
                {
                    relayBlocks[count].Set(NetHack3D.instance.addedRelays[count]);
                }
                else
                {
                    relayBlocks[count].Set("");
                }

                count++;
            }

            // The ready indicator fills only at exactly four relays; any other count empties it.
            if (NetHack3D.instance.addedRelays.Count == 4)
            {
                readyToExe.fillAmount = 1;
            }
            else
            {
                readyToExe.fillAmount = 0;
            }
        }

        public void DoConfigure(bool _direct)
        {
            UpdateRelaysDisplay();
            // An already configured hack only redraws the relays.
            if (VarG.otherData.netHack_configDone)
            {
                return;
            }

            // The coroutine runs on carreaux, so it is stopped there; this keeps two sequences
            // from filling squares at the same time.
            if(carreauxCC!=null)
            {
                carreaux.StopCoroutine(carreauxCC);
            }
            carreaux.Raz(true);
            // Direct mode skips the animation: all squares complete and final configuration runs
            // at once.
            if (_direct)
            {
                carreaux.Complete(true);
                OnCarreauxComplete();
            }
            else
            {
                carreauxCC = carreaux.StartCoroutine(DoComplete());
            }
        }

        public IEnumerator DoComplete()
        {
            // One square every 0.5 s, then a 0.2 s pause, so final configuration runs about 3.7 s
            // after the start.
            for (var i = 0; i < 7; i++)
            {
                yield return  new WaitForSeconds(0.5f);
                carreaux.CompleteCarreau(i);
            }

            yield return  new WaitForSeconds(0.2f);
            
            OnCarreauxComplete();

        }

        public void OnCarreauxComplete()
        {
            NetHack3D.instance.DoFinalConfiguration(false);
            if(carreauxCC!=null)
            {
                StopCoroutine(carreauxCC);
            }
        }
        public void DoUnConfigure()
        {
            NetHack3D.instance.DoUnsetup();
            UpdateRelaysDisplay();
            // The squares are reset to empty, and any running square sequence is stopped after
            // this.
            carreaux.Raz(true);
            if(carreauxCC!=null)
            {
                carreaux.StopCoroutine(carreauxCC);
            }
        }

    }
}
