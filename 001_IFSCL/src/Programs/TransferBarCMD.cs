/*
 * Handles the typed transf, transfert or transfer command on the device OS. It returns true when
 * the command was consumed, and false for any other command or OS.
 */
using UnityEngine;
using IFSCL.UI;
using IFSCL.Database;

namespace IFSCL.Programs
{
	public class TransferBarCMD : MonoBehaviour
	{
		public static bool CheckCMD(CmdContext c)
		{
			var arr = c.cmdValues;
			string cutDebut = c.cutDebut;
			string cutValeur0 = c.cutValeur0;
			
			if(RealWorld.Pupitre.GetCurrentlyUsedOS() != OSTarget.DEVICE)
				return false;
			
			if(cutDebut == "transf" || cutDebut == "transfert" || cutDebut == "transfer")
			{
				// Game-over with the story constant on blocks the command exactly as the
				// transfer-bar button is blocked: a thought bubble is shown and the command is
				// consumed.
				if(VarG.gameMode == GameMode.GameOver && Database.StoryConstantList.GetREF(StoryConstantType.FORID_TransferCMD_OnGameOver, null).IsOn())
				{
					if(GameObjectiveInstance.IsAddedToCurrentGame(GameObjective.ActivateTrStab))
						BubbleThoughtManager.Call(BubbleT.transferBarOpen_codeBloque);
					else
						BubbleThoughtManager.Call(BubbleT.transferBarOpen_stab);

					return true;
				}


				switch(arr.Length)
				{
					// One value moves the bar. Two values name a warrior to prepare a transfer
					// for, unless virtual PTC transfer mode is set, in which case the PTCVIRT
					// anomaly runs instead.
					case 1:
						TransferBar.TryMoveBar();
						return true;

					case 2:
						if(VarG.otherData.transferPtcModeVirtual)
						{
							PrgAnomaly.ExecuteComposite(AnomalyString.PTCVIRT, OSTarget.DEVICE);
							return true;
						}
						else if(LyokoGuerrier.IsLyokoGuerrier(cutValeur0) && (LyokoGuerrier.GetByName(cutValeur0).isKnownFromSC || LyokoGuerrier.GetByName(cutValeur0).isBypassKnownFromSC))
						{
							if(LyokoGuerrier.GetByName(cutValeur0).storyLock_transf)
							{
								BubbleThoughtManager.Call(BubbleT.transf_lvLocked);
								return true;
							}

							TransferBar.PreparerTransfert(cutValeur0);
							break;
						}

						// Failures are logged with their reason and reported as incorrect input,
						// yet the method still returns true.
						if(!LyokoGuerrier.IsLyokoGuerrier(cutValeur0))
							Debug.Log(cutValeur0 + " is not a LW");
						else
						{
							if(!LyokoGuerrier.GetByName(cutValeur0).isKnownFromSC)
								Debug.Log(cutValeur0 + " isKnownFromSC = false");
							if(!LyokoGuerrier.GetByName(cutValeur0).isBypassKnownFromSC)
								Debug.Log(cutValeur0 + " isBypassKnownFromSC = false");
						}
						MSG.PrintIncorrect();
						break;
				}
				return true;
			}
			return false;
		}
	}
}
