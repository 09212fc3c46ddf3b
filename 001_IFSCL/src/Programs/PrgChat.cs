/*
 * Runs the chat program. Incoming messages arrive through a ProgramsBridge delegate on the closest
 * OS, which opens the window quietly and passes the message to the graph. Manual closing is
 * refused while the ActivationChatFermeOff story constant is on. Closing also closes the chat
 * pictures opened for this OS. Only the RoomGeneric instance restores its transcript and portraits
 * from a save.
 */
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.Save;
using IFSCL.SpriteColorFX;
using TMPro;
using UnityEngine;

namespace IFSCL.Programs
{
    public class PrgChat : ProgramsF<FChatPrefab>
    {
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
        static void RegisterProgramsBridge()
        {
            ProgramsBridge.chatClosestCallMessage = (_chara, _costume, _sms, _clear) => ProgramsF.GetAByClosestOS<PrgChat>().CallMessage(_chara, _costume, _sms, _clear);
        }

        public override void OnGraphCreated()
        {
            graph.receivingMsgTXT.text = "";
        }

        public override void OnCloseStarted(bool direct = false)
        {
            PrgPictureViewer.ClosePicturesFromFolder(osTarget, FolderType.Chat);
        }

        public override void Execution(bool _withErrorMessage = true, bool _direct = false)
        {
            // Opens only from Closed; in any other state, the already-opened message prints when
            // _withErrorMessage is set.
            if (etat == OpenCloseStatus.Closed)
                OpenWin(_withErrorMessage, _direct);
            else if (_withErrorMessage)
                PrintAlreadyOpened();
        }
        public override void OnOpenStarted(bool direct)
        {
        }
        public override void ManualCloseWinOnCondition()
        {
            if (StoryConstantList.GetREF(StoryConstantType.ActivationChatFermeOff).IsOn())
                PrintWord("fermetureIndispo", MSGcolor.warn);
            else
                base.ManualCloseWinOnCondition();
        }

        public void CallMessage(CharacterBase chara, CostumeType costumeType, string smsTXT, bool clearPrevious)
        {
            // Execution(false, ...) opens a closed window without printing anything when the
            // window is already open.
            Execution(false, false);
            graph.CallMessage(chara, costumeType, smsTXT, clearPrevious);
        }

        public override void Load_Param_FromSavegame(ProgramsFData data)
        {
            // Other OS instances keep their fresh state, because the save holds one chat record.
            if (osTarget != OSTarget.RoomGeneric)
                return;
            base.Load_Param_FromSavegame(data);
            graph.receivingMsgTXT.text = "";
            // Saved SMS keys are comma-separated. A string without a comma splits into one
            // element, so the fixed key list and fixed portraits are used instead.
            string[] arrayMSG = data.tchatSave_R.smsTXT.Split(",");
            if (arrayMSG.Length <= 1)
            {
                arrayMSG = new string[] { "tchatCh08a", "tchatCh08b", "tchatCh08c", "tchatCh08d", "tchatCh08e", "tchatCh08f", "tchatCh08g", "tchatCh08h" };
                graph.SetReceiverPortrait(CharacterBase.XANA, CostumeType.Angry);
                graph.SetUserPortrait(CharacterBase.JEREMIE, CostumeType.Chat);
            }
            else
            {
                graph.SetReceiverPortrait(data.tchatSave_R.saveReceiverChara, data.tchatSave_R.saveReceiverCostume);
                graph.SetUserPortrait(data.tchatSave_R.saveUserChara, data.tchatSave_R.saveUserCostume);
            }
            // Each key is resolved through MSG.GetSms and appended on its own line, rebuilding the
            // transcript from the text cleared above.
            foreach (var item in arrayMSG)
                graph.receivingMsgTXT.text += MSG.GetSms(item) + "\n";
        }
    }
}
