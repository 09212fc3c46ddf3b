/*
 * Fills one category row of a data-access panel for a given interface. Setup rebuilds the content
 * list of available actions from cat and the interface's properties. It hides the row when nothing
 * applies; otherwise it writes the category name as the title and one localized label per action
 * into the sub-category texts. GetMin maps an action to its label and GetMinVerb maps it to the
 * uppercase verb for acting on it; both are static and use no entry state.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using IFSCL.VirtualWorld;
using IFSCL.Database;

namespace IFSCL.Programs
{
    public class DataAccessEntry : MonoBehaviour
    {
        public InterfaceDataCat cat;

        public TextMeshProUGUI title;
        public TextMeshProUGUI[] subCats;

        /// <summary>
        /// Action list from the last Setup; its order decides which sub-category text shows which
        /// action.
        /// </summary>
        public List<ActionInterface> content = new List<ActionInterface>();

        public void RAZ()
        {
            gameObject.SetActive(false);
        }

        public void Setup(DataInterface i)
        {
            // A null interface is reported, and the row and its previous content are left
            // untouched.
            if(i == null)
            {
                MSG.AffCriticalInfo("dataInterface is null");
                return;
            }

            // A fresh list is built on each call, so actions from a previous interface never carry
            // over.
            content = new List<ActionInterface>();

            switch(cat)
            {
                case InterfaceDataCat.TransientDataCache:
                    // Frontier data is offered only on bridge, passage or VAT-type interfaces, and
                    // only while a warrior is in front and erasing.
                    if(i.IsBridgeInterface() || i.passage || i.tType == TerritoireType.SIDE_VAT || i.tType == TerritoireType.VAT)
                    {
                        if(LyokoGuerrierUtils.IsThereInFrontAndErasing())
                            content.Add(ActionInterface.FRONTIERE);
                    }

                    // One DATAS entry is added per data sphere whose interfaceID matches the
                    // interface, so two matching spheres give two identical DATAS rows. Null slots
                    // in the manager's list are skipped.
                    foreach(DataSphere ds in DataSphereManager.instance.liste.Where(ds => ds!=null && ds.interfaceID == i.inUniverseID))
                    {
                        content.Add(ActionInterface.DATAS);
                    }


                    // This is the only category that never ends up empty: with no frontier or
                    // sphere data it shows the no-data label.
                    if(content.Count == 0)
                        content.Add(ActionInterface.AUCUNE);

                    break;
                case InterfaceDataCat.CarthageBridgeNexus:

                    // On a bridge interface the recompile entry is always added, and DNA and
                    // devirtualization codes are placed before it when they apply. For example,
                    // stolen DNA present and no codes yet gives ADN, DEVIRT_CODE,
                    // SOUS_ORDRE_RECOMPILE.
                    if(i.IsBridgeInterface())
                    {
                        if(LyokoGuerrierUtils.IsThereWithStolenDna())
                            content.Add(ActionInterface.ADN);
                        if(!i.hasDevirtCodes())
                            content.Add(ActionInterface.DEVIRT_CODE);
                        content.Add(ActionInterface.SOUS_ORDRE_RECOMPILE);
                    }
                    break;
                case InterfaceDataCat.CarthageTower:
                    if(i.tType == TerritoireType.SIDE_FORETVOLCAN && !i.IsBridgeInterface())
                        content.Add(ActionInterface.TOUR);
                    break;
                case InterfaceDataCat.WayTower:
                    if(!i.IsBridgeInterface() && i.passage)
                    {
                        content.Add(ActionInterface.TOUR);
                        // STRUCTURE requires the secure-disable constant to be off, plus either
                        // game-over mode or the TowerSpecialSecure option at level 2 or above.
                        if(!StoryConstantREF.GetByEnum(StoryConstantType.FORID_TowerSpecialSecureDisableCommand).IsOn())
                        {
                            if(VarG.gameMode == GameMode.GameOver)
                            {
                                content.Add(ActionInterface.STRUCTURE);
                            }
                            else
                            {
                                if(LevelableOption.GetOp(GameOptionName.TowerSpecialSecure).currentValue >= 2)
                                {
                                    content.Add(ActionInterface.STRUCTURE);
                                }
                            }
                        }
                    }
                    break;
                case InterfaceDataCat.ActivatedWayTower:
                    if(!i.IsBridgeInterface() && i.passage)
                    {
                        // The diary entry requires the diary to be uploaded and possessed, a lock
                        // state other than 2, and the decrypt program not to be closing.
                        if(VarG.otherData.franzDiaryUploaded && VarG.otherData.diaryF_possessed && VarG.otherData.diaryLockState != 2 && !ProgramsF.GetA_SC<PrgJournalDecrypt>().IsClosing())
                        {
                            content.Add(ActionInterface.DIARY);
                        }
                    }
                    break;

                default:
                    break;
                }

                // Empty content hides the row and clears the title; only a later Setup that finds
                // content shows it again.
                if(content.Count == 0)
                {
                    gameObject.SetActive(false);

                    title.text = "";
                    return;
                }

                //si on a bien un produit, on retranscrit ce produit dans les sous catégories.
                title.text = cat.ToString();

                gameObject.SetActive(true);

                // Actions beyond the number of sub-category texts are not displayed, and surplus
                // texts are hidden. With three texts and one action, only the first text is shown.
                for(int c = 0; c < subCats.Length; c++)
                {
                    if(c < content.Count)
                    {
                        subCats[c].gameObject.SetActive(true);
                        subCats[c].text = GetMin(content[c]);
                    }
                    else
                    {
                        Debug.Log("no enough entries");
                        subCats[c].gameObject.SetActive(false);
                    }
                }
            }
        public static string GetMin(ActionInterface _action)
        {
            switch(_action)
            {
                case ActionInterface.AUCUNE:
                    return MSG.GetWord("noData");
                case ActionInterface.FRONTIERE:
                    return MSG.GetWord("frontierData");
                case ActionInterface.ADN:
                    return MSG.GetWord("dna");
                case ActionInterface.DATAS:
                    return MSG.GetWord("vpackData");
                case ActionInterface.DEVIRT_CODE:
                    return MSG.GetWord("devirtCodes");
                case ActionInterface.SOUS_ORDRE_COMPILE:
                    return MSG.GetWord("vBuildCompiling");
                case ActionInterface.SOUS_ORDRE_RECOMPILE:
                    return MSG.GetWord("overvRecompiling");
                case ActionInterface.TOUR:
                    return MSG.GetWord("materKeyCd");
                case ActionInterface.DIARY:
                    return MSG.GetWord("diary");
                case ActionInterface.STRUCTURE:
                    return MSG.GetWord("sectorStructure");
                // Actions without a case fall back to a fixed placeholder rather than a localized
                // word.
                default:
                    return "UNNAMED ENTRY";
            }
        }
        public static string GetMinVerb(ActionInterface _action)
        {
            switch(_action)
            {
                case ActionInterface.AUCUNE:
                    return "NO ACTION";
                case ActionInterface.FRONTIERE:
                // These four retrievable kinds share a single verb: the uppercase retrieve word.
                case ActionInterface.DEVIRT_CODE:
                case ActionInterface.DATAS:
                case ActionInterface.ADN:
                    return MSG.GetWord("retrieve").ToUpper();
                case ActionInterface.SOUS_ORDRE_RECOMPILE:
                case ActionInterface.SOUS_ORDRE_COMPILE:
                    return MSG.GetWord("speedUp").ToUpper();
                case ActionInterface.TOUR:
                    return MSG.GetWord("load").ToUpper();
                case ActionInterface.DIARY:
                    return MSG.GetWord("decypher").ToUpper();
                case ActionInterface.STRUCTURE:
                    return MSG.GetWord("destroy").ToUpper();
                default:
                    return "UNNAMED ENTRY";
            }
        }
    }
}
