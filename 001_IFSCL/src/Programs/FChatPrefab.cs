/*
 * Drives a chat window that shows incoming message text, sender and user portraits, four
 * switchable tabs and two side cards next to the message tab. CallMessage is the main entry point:
 * it sets both portraits, adds the localized message to the receiver text, records the raw message
 * key in savedSMS and then selects the messages tab. Selecting that tab toggles the tab containers
 * and refreshes the cards. On open, both views scroll to the bottom, and attachments are turned on
 * only in roleplay chapter 8 on the virtual OS target. Closing hides both cards.
 */
using IFSCL.RealWorld;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

namespace IFSCL.Programs
{
    public class FChatPrefab : FContentPrefab<PrgChat>
    {
        public TMPro.TextMeshProUGUI receivingMsgTXT;
        public Image receiverPortrait;
        public Image userPortrait;
        public Sprite unknownPortrait;
        
        /// <summary>
        /// Read by UpdateAnnexCards: the side cards show only while this is the messages tab.
        /// </summary>
        public ChatTab currentTab;
        public GameObject messageTabContainer;
        public GameObject contactTabContainer;
        public GameObject piecesJointesContainer;
        public GameObject addContactTabContainer;
        
        [Space]
        public Annexe annexReceiver;
        public Annexe annexUser;
        
        [Space]
        public ScrollRect receiverScrollView;
        public ScrollRect userScrollView;
        
        [Space]
        public GameObject exclams;
        /// <summary>
        /// OnOpenStarted sets this flag, and it decides whether the attachment items or the
        /// "nothing" placeholder is shown.
        /// </summary>
        public bool hasPiecesJointes;
        public GameObject piecesJointesItems;
        public GameObject piecesJointesNothing;

        /// <summary>
        /// OnOpenStarted writes indexes 0 and 1, so this array needs at least two entries when the
        /// chapter 8 branch runs.
        /// </summary>
        public DesktopFile[] PJ_desktopFiles;

        [Space]
        public string savedSMS;
        public CharacterBase saveUserChara;
        public CostumeType saveUserCostume;
        public CharacterBase saveReceiverChara;
        public CostumeType saveReceiverCostume;
        
        public override void OnOpenStarted(bool direct)
        {
            // Scrolls so the latest lines are visible when the window opens.
            receiverScrollView.ScrollToBottom();
            userScrollView.ScrollToBottom();
            UpdateAnnexCards();

            if (VarG.gameMode == GameMode.roleplay && ChapterManager.currentChapter.id == 8 && osTarget == OSTarget.virt)
            {
                exclams.SetActive(true);
                hasPiecesJointes = true;
                
                // Binds both attachment slots to existing files looked up by UUID.
                PJ_desktopFiles[0].folderFileRef = FolderFileREF.GetByUUID("1777485737:219436:740477");
                PJ_desktopFiles[1].folderFileRef = FolderFileREF.GetByUUID("1777627629:165324:653621");
            }
            else
            {
                exclams.SetActive(false);
                hasPiecesJointes = false;
            }

            // Exactly one of the placeholder and the item list is visible.
            piecesJointesNothing.SetActive(!hasPiecesJointes);
            piecesJointesItems.SetActive(hasPiecesJointes);
        }

        public override void OnCloseFinished()
        {
            // Hides the cards so they are not still showing when the window is shown again.
            annexReceiver.gameObject.SetActive(false);
            annexUser.gameObject.SetActive(false);
        }

        /// <summary>
        /// UI buttons pass an int, which is cast to ChatTab, so each button's value must match an
        /// enum value.
        /// </summary>
        [UsedImplicitly]
        public void OnClick_Btn(int _chatTab)
        {
            SelectTab((ChatTab)_chatTab);
        }

        public void SelectTab(ChatTab _chatTab)
        {
            currentTab = _chatTab;
            
            // Each container is active only when its tab is selected, so at most one shows at a
            // time.
            messageTabContainer.SetActive(currentTab == ChatTab.messages);
            contactTabContainer.SetActive(currentTab == ChatTab.contact);
            addContactTabContainer.SetActive(currentTab == ChatTab.addContact);
            piecesJointesContainer.SetActive(currentTab == ChatTab.piecesJointes);
            UpdateAnnexCards();
        }
        
        public void SetReceiverMsg(string receivingMsg, bool clearPrevious)
        {
            // clearPrevious replaces the text; otherwise the message is appended on a new line, so
            // "Hi" then "Bye" gives "Hi\nBye".
            if (clearPrevious)
            {
                receivingMsgTXT.text = receivingMsg;
            }
            else
            {
                receivingMsgTXT.text += "\n" + receivingMsg;
            }

            receiverScrollView.ScrollToBottom();
            UpdateAnnexCards();
        }

        public void SetReceiverPortrait(CharacterBase charaBase, CostumeType costumeType)
        {
            // A none or outsideLyoko costume is replaced by the current costume of the character's
            // real guide when one exists; otherwise it is kept as passed.
            if (costumeType == CostumeType.none || costumeType == CostumeType.outsideLyoko)
            {
                if (RealUnit.GetByCharacter(charaBase)?.realGuide != null)
                {
                    costumeType = RealUnit.GetByCharacter(charaBase).realGuide.GetCurrentCostume();
                }
            }

            // The sprite key is "<character>_<costume>"; if no sprite is found, unknownPortrait is
            // shown instead.
            Sprite sprite = DataLoader.GetByKey(DataDictionaryLabel.unitCostume, charaBase.ToString() + "_" + costumeType.ToString(), true);
            if (sprite == null)
            {
                receiverPortrait.sprite = unknownPortrait;
            }
            else
            {
                receiverPortrait.sprite = sprite;
            }
            
            // Saves the resolved costume, which can differ from the argument.
            saveReceiverChara = charaBase;
            saveReceiverCostume = costumeType;
        }
        
        public void SetUserPortrait(CharacterBase charaBase, CostumeType costumeType)
        {
            if (costumeType == CostumeType.none || costumeType == CostumeType.outsideLyoko)
            {
                if (RealUnit.GetByCharacter(charaBase)?.realGuide != null)
                {
                    costumeType = RealUnit.GetByCharacter(charaBase).realGuide.GetCurrentCostume();
                }
            }

            Sprite sprite = DataLoader.GetByKey(DataDictionaryLabel.unitCostume, charaBase.ToString() + "_" + costumeType.ToString(), true);
            userPortrait.sprite = sprite == null ? unknownPortrait : sprite;
            
            saveUserChara = charaBase;
            saveUserCostume = costumeType;
        }

        public void CallMessage(CharacterBase chara, CostumeType costumeType, string smsTXT, bool clearPrevious = false)
        {
            // From step 7 of roleplay chapter 8, the chara argument is ignored: the sender shows
            // as CharacterBase.none and the user as Uldaline.
            if (VarG.gameMode == GameMode.roleplay && ChapterManager.currentChapter.id == 8 && ChapterManager.currentStep >= 7)
            {
                SetReceiverPortrait(CharacterBase.none, costumeType);
                SetUserPortrait(CharacterBase.Uldaline, costumeType);
            }
            else
            {
                SetReceiverPortrait(chara, costumeType);
                SetUserPortrait(RealPlayer.instance.GetCharacterModel().GetCharaBaseString(), costumeType);
            }

            // The key is turned into display text here, while savedSMS below keeps the raw key.
            SetReceiverMsg(MSG.GetSms(smsTXT), clearPrevious);

            if (savedSMS == "")
            {
                savedSMS = smsTXT;
            }
            else
            {
                savedSMS += "," + smsTXT;
            }
            
            // Switches to the messages tab so the new text is visible; SelectTab also refreshes
            // the cards.
            SelectTab(ChatTab.messages);
        }
        
        public void UpdateAnnexCards()
        {
            if (currentTab == ChatTab.messages)
            {
                // The receiver card opens only when there is text; otherwise the closing animation
                // plays only if the card is already active.
                if (receivingMsgTXT.text != "")
                {
                    annexReceiver.gameObject.SetActive(true);
                    annexReceiver.anim.Play("annexeCarteOpen");
                }
                else
                {
                    if (annexReceiver.gameObject.activeSelf)
                    {
                        annexReceiver.anim.Play("annexeCarteClose");
                    }
                }

                // On the messages tab, the user card is always opened.
                annexUser.gameObject.SetActive(true);
                annexUser.anim.Play("annexeCarteOpen");
            }
            else
            {
                // Any other tab hides both cards at once, without animation.
                annexReceiver.gameObject.SetActive(false);
                annexUser.gameObject.SetActive(false);
            }
        }
    }
}
