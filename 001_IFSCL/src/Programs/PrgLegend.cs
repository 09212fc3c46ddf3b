/*
 * Builds the color-coded legend. Seven string lists each begin with a key entry such as "blue_1",
 * followed by the names filed under that key. The lists are trimmed for SSU mode and for its
 * chapter 6, and then every name becomes a legend block under its key. The Legend3D scene is shown
 * when the window starts opening and hidden once it has closed. A bridge delegate, set before
 * scene load, either brings an open legend forward or executes it.
 */
using System.Collections.Generic;

using IFSCL.AbstractWorld;

using UnityEngine;

namespace IFSCL.Programs
{
    //PROG Legend: Gère la NetExplorer + pannel qui montre les personnages
    public class PrgLegend : ProgramsF<FLegendPrefab>
    {
        public int pageActuelle = 1;
        public bool init;
        public List<LegendBloc> discoveredMC = new List<LegendBloc>();

        public List<List<string>> listeEnsemble = new List<List<string>>();

        public List<string> mcGreen = new List<string>();
        public List<string> mcBlue = new List<string>();
        public List<string> mcRed = new List<string>();
        public List<string> mcYellow = new List<string>();
        public List<string> mcPurple = new List<string>();
        public List<string> mcWhite = new List<string>();
        public List<string> mcOrange = new List<string>();

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        private static void RegisterProgramsBridge()
        {
            // An open legend is pushed to the front with its border highlighted instead of being
            // executed again.
            ProgramsBridge.legendExecuteOrHighlightSC = () =>
            {
                if (GetA_SC<PrgLegend>().IsOpen())
                {
                    GetA_SC<PrgLegend>().PushFront();
                    GetA_SC<PrgLegend>().DoHighlightBorder();
                }
                else
                {
                    GetA_SC<PrgLegend>().Execution(true);
                }
            };
        }

        public override void OnGraphCreated()
        {
            // Clearing first lets a repeated graph creation rebuild from the base sets rather than
            // append to the previous ones.
            listeEnsemble.Clear();

            mcBlue.Clear();
            mcGreen.Clear();
            mcYellow.Clear();
            mcRed.Clear();
            mcOrange.Clear();
            mcPurple.Clear();
            mcWhite.Clear();


            mcBlue.AddMany("blue_1", "overbike", "overwing", "overboard", "skidbladnir", "navskid");
            mcGreen.AddMany("green_1", "odd", "ulrich", "yumi", "william");
            mcYellow.AddMany("yellow_1", "aelita", "clone");
            // Names such as "aelita" appear under several keys and get one block per key.
            mcRed.AddMany("red_1", "aelita", "odd", "ulrich", "yumi", "william", "kankrelat", "block", "frolion", "megatank", "tarentule", "manta", "rampant", "meduse", "gardien", "krabe", "rekin", "kongre", "kolosse", "kalamar");
            mcOrange.AddMany("orange_1", "aelita", "odd", "ulrich", "yumi", "william");
            mcPurple.AddMany("purple_1", "aelita", "odd", "ulrich", "yumi", "william");
            mcWhite.AddMany("white_1", "franz", "manta_franz", "rampant_franz");


            // Example: red starts with 20 entries. SSU removes william and four others, leaving 15
            // entries and 14 blocks. Chapter 6 then swaps aelita and yumi for sissi, leaving 14
            // entries and 13 blocks.
            if (VarG.gameMode == GameMode.SSU)
            {
                mcGreen.Remove("william");
                mcRed.Remove("william");
                mcOrange.Remove("william");
                mcPurple.Remove("william");

                if (ChapterManager.currentChapter.id == 6)
                {
                    mcGreen.Remove("aelita");
                    mcGreen.Remove("yumi");

                    mcOrange.Remove("aelita");
                    mcOrange.Remove("yumi");

                    mcPurple.Remove("aelita");
                    mcPurple.Remove("yumi");

                    mcRed.Remove("aelita");
                    mcRed.Remove("yumi");

                    // An emptied list yields no blocks, because the inner loop only reads liste[0]
                    // when the list has an element.
                    mcYellow.Clear();

                    mcGreen.Add("sissi");
                    mcOrange.Add("sissi");
                    mcPurple.Add("sissi");
                    mcRed.Add("sissi");
                }

                mcBlue.Clear();
                mcWhite.Clear();
                mcRed.Remove("kolosse");
                mcRed.Remove("rekin");
                mcRed.Remove("kongre");
                mcRed.Remove("kalamar");

            }

            // Blocks are created in the order the lists are added here: green, yellow, red,
            // orange, purple, blue, white.
            listeEnsemble.AddMany(mcGreen, mcYellow, mcRed, mcOrange, mcPurple, mcBlue, mcWhite);


            foreach (List<string> liste in listeEnsemble)
            {
                foreach (string element in liste)
                {
                    // Strings compare by value, so this skips exactly the key entry, which none of
                    // the shown names repeats.
                    if (element != liste[0])
                    {
                        graph.CreateLegendBloc(liste[0], element);
                    }
                }
            }

            // Sets the scroll bar to 1, one end of its 0 to 1 range, once the blocks exist.
            graph.scrollbar.value = 1;

        }

        public override void OnOpenStarted(bool direct)
        {
            //Activer la scene 3D
            Legend3D.instance.Show(true);
        }

        public override void OnOpenFinished(bool direct)
        {

        }

        public override void OnCloseFinished()
        {
            //Desactiver la scene 3D
            Legend3D.instance.Show(false);
        }
    }

    /// <summary>
    /// Map variant whose only shown behaviour is to reset its scroll bar to 1 when the graph is
    /// created.
    /// </summary>
    public class PrgLegendRMap : ProgramsF<FLegendRMapPrefab>
    {
        public bool init;
        public List<ElementTypes> listeEnsemble = new List<ElementTypes>();

        public override void OnGraphCreated()
        {
            graph.scrollbar.value = 1;

        }

    }
}
