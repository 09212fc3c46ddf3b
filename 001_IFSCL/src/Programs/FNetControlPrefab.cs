/*
 * Runs the net control window, which holds a real-map target, shows antenna and slowdown status,
 * and starts or ends a slowdown on that target. AddTarget and ClearTarget store the target's
 * identifier and type. UpdateContent redraws every panel from those fields, the antenna state and
 * whether logicAction's countdown is running. SetCountdown receives true when a slowdown starts
 * and false when it ends. The item slowed at the start is kept in slowedItem, so that same item is
 * released at the end even if the target changed in between.
 */
using IFSCL.AbstractWorld;
using IFSCL.RealWorld;
using IFSCL.UI;
using JetBrains.Annotations;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using DG.Tweening;

namespace IFSCL.Programs
{
    //****************************************************************//
    public class FNetControlPrefab : FContentPrefab<PrgNetControl>
    {
        //***********************************************//
        public string targetIdentifier = "";
        public TextMeshProUGUI antennaStatusTXT;
        public TextMeshProUGUI targetNameTXT;
        
        public TextMeshProUGUI slowDownStatusTXT;
        public TextMeshProUGUI slowDownStatusTXT2;
        
        public GameObject antennaC;
        public GameObject targetC;
        
        public Color slowDownStatusOff;
        public Color slowDownStatusOn;


        /// <summary>
        /// ClearTarget resets this to RealMapItemType.dontknow, and SetCountdown(false) uses that
        /// value to recognise a cleared target.
        /// </summary>
        public RealMapItemType targetType;
        private RealMapItem slowedItem;

        public Image fillGauge;
        
        public VideoPlayer vp2;
        public VideoPlayer vpMirror;
        public VideoPlayer vp;

        public RectTransform slidingPanel;
        /// <summary>
        /// Panel y positions: x is the position used with no target, y the position used while a
        /// target is set.
        /// </summary>
        public Vector2Int slidingPanelY;

        //***********************************************//
        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);
            //************************************************//
            fillGauge.fillAmount = 0;
            // Starts at the no-target position, so UpdateContent slides the panel only when a
            // target appears.
            slidingPanel.anchoredPosition=new Vector2(slidingPanel.anchoredPosition.x, slidingPanelY[0]);
            vp.gameObject.SetActive(false);
            vpMirror.gameObject.SetActive(false);
            vp2.gameObject.SetActive(false);
            antennaC.gameObject.SetActive(false);
            targetC.gameObject.SetActive(false);
        }

        public override void OnVarGLoaded()
        {
            base.OnVarGLoaded();
            UpdateContent();
        }


        public override void OnOpenStarted(bool direct)
        {
            UpdateContent();
        }

        //***********************************************
        public void SetCountdown(bool _onOff, MiniWindowSlowdownProperties module)
        {
            if (_onOff) //vient de demarer
            {
                logicAction.PrintSentence("netcontrolSlowdownStarted");
                
                module.UpdateDisplay(true, false);
                
                // Looked up once at the start and kept, so the end of the slowdown releases this
                // same item.
                slowedItem = RealMapItem.GetByName(targetType, targetIdentifier);
                slowedItem.SetNDecelerated(true);
                GlobalMap3D.instance.SetNetControlFeedback(true);

                logicAction.PlayOneShot(Singleton<BanqueSonore>.Instance.data.nkillerStarted);
                UpdateContent();
                // The auto-close gauge stays hidden while the slowdown runs; it is shown again
                // only after a slowdown ends with a target still set.
                autoCloseGauge.Hide();
            }
            else //vient de finir
            {
                module.UpdateDisplay(false, false);
                
                // Null when no start has stored an item, or when the item was already released, so
                // there is nothing to undo.
                if (slowedItem != null)
                {
                    slowedItem.SetNDecelerated(false);
                    slowedItem = null;
                }
                GlobalMap3D.instance.SetNetControlFeedback(false);

                // A cleared target means no cooldown or energy refund.
                if (targetType != RealMapItemType.dontknow)
                {
                    logicAction.PrintSentence("netcontrolSlowdownFinished");
                    
                    
                    // The reuse timer is set to 3 with the longCooldown marker type, and energy is
                    // given back.
                    logicAction.time_TillReuse.Set(3, AgendaTimeMarkerType.longCooldown);
                    logicAction.energyProfile.GiveBackEnergy(true, true);

                    logicAction.PlayOneShot(Singleton<BanqueSonore>.Instance.data.nkillerFinished);
                    autoCloseGauge.Display();
                }
                UpdateContent();
            }
        }
        [UsedImplicitly]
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
                logicAction.PrintText(MSG.GetWord("relaysResult").Replace("[X]", MSG.GetWord("failed")), MSGcolor.wrong);
            }
        }

        public void LateUpdate()
        {
            // Matching playback speed to Time.timeScale stops the videos at a time scale of 0 and
            // speeds them up along with the game.
            vp.playbackSpeed = Time.timeScale;
            vpMirror.playbackSpeed = Time.timeScale;
            vp2.playbackSpeed = Time.timeScale;
        }

        public void AddTarget(RealMapItem r)
        {
            targetIdentifier = r.identifiant;
            targetType = r.GetItemType();
            UpdateContent(); 
        }

        public void ClearTarget()
        {
            // Clearing with no target set does nothing, so no redraw happens.
            if (targetIdentifier != "")
            {
                targetIdentifier="";
                targetType = RealMapItemType.dontknow;
                UpdateContent();
            }
        }

        public  void UpdateContent()
        {
            if (targetIdentifier != "")
            {
                targetNameTXT.text = targetIdentifier+" ("+ targetType.ToString()+")";
                // The panel slides only when the target container changes visibility; DOKill stops
                // an unfinished slide so two slides never run together.
                if (!targetC.activeInHierarchy)
                {
                    targetC.SetActive(true);
                    slidingPanel.DOKill();
                    slidingPanel.DOAnchorPosY(slidingPanelY[1], 1f);
                }
            }
            else
            {
                targetNameTXT.text = "-";
                if (targetC.activeInHierarchy)
                {
                    targetC.SetActive(false);
                    slidingPanel.DOKill();
                    slidingPanel.DOAnchorPosY(slidingPanelY[0], 1f);
                }
            }

            // The antenna panel and text follow the real-world antenna connection on every redraw.
            if (RealWorldStage.instance.isAntennaConnected)
            {
                antennaStatusTXT.text = MSG.GetWord("connected");
                antennaC.SetActive(true);
            }
            else
            {
                antennaStatusTXT.text = "-";
                antennaC.SetActive(false);
            }

            // A running countdown means the slowdown is active: videos are shown and the gauge
            // tweens to full over 0.5 s. Otherwise the videos are hidden and the gauge tweens to
            // 0.05, for example from 1 down to 0.05 when a slowdown ends.
            if (logicAction.CU_Base.IsRunning())
            {
                slowDownStatusTXT.text = MSG.GetWord("slowdown")+VarG.twoPoints+MSG.GetWord("enabled");
                slowDownStatusTXT.color = slowDownStatusOn;
                vp.gameObject.SetActive(true);
                vpMirror.gameObject.SetActive(true);
                vp2.gameObject.SetActive(true);
                if (fillGauge.fillAmount != 1)
                {
                    fillGauge.DOFillAmount(1, 0.5f);
                }
            }
            else
            {
                slowDownStatusTXT.text = MSG.GetWord("slowdown")+VarG.twoPoints+MSG.GetWord("disabled");
                slowDownStatusTXT.color = slowDownStatusOff;
                vp.gameObject.SetActive(false);
                vpMirror.gameObject.SetActive(false);
                vp2.gameObject.SetActive(false);
                if (fillGauge.fillAmount != 0.05f)
                {
                    fillGauge.DOFillAmount(0.05f, 0.5f);
                }
            }

            // The second status text copies the first one's text but keeps its own color.
            slowDownStatusTXT2.text = slowDownStatusTXT.text;
        }

        public void ConnectAntennaWithLW()
        {
            RealWorldStage.instance.ConnectKadicAntenna(true, false);
        }
    }
}
