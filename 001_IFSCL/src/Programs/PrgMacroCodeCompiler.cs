using UnityEngine;

namespace IFSCL.Programs
{
    public class PrgMacroCodeCompiler : ProgramsF<FMacroCodeCompilerPrefab>
    {

        /// <summary>
        /// Runs at subsystem registration, before any scene loads, so the bridge delegates are in
        /// place before callers use them. Each delegate looks up the instance for the given OS at
        /// call time rather than capturing one.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
        static void RegisterProgramsBridge()
        {
            ProgramsBridge.laptopCloseMacroCodeWindows = () =>
            {
                GetAByOS<PrgMacroCodeCompiler>(OSTarget.LAPTOP).CloseWin(true);
                GetAByOS<PrgMacroCodeEditor>(OSTarget.LAPTOP).CloseWin(true);
            };
            ProgramsBridge.popupCloseMacroCodeWindows = () =>
            {
                GetAByOS<PrgMacroCodeCompiler>(OSTarget.POPUP).CloseWin(true);
                GetAByOS<PrgMacroCodeEditor>(OSTarget.POPUP).CloseWin(true);
            };
            ProgramsBridge.macroCompilerRazAllCarreau = (_os) => { GetAByOS<PrgMacroCodeCompiler>(_os).graph.carreauxSept.Raz(); };
            ProgramsBridge.macroCompilerCompleteCarreau = (_os, _idx) => { GetAByOS<PrgMacroCodeCompiler>(_os).graph.carreauxSept.CompleteCarreau(_idx); };
            ProgramsBridge.macroCompilerRazCarreau = (_os, _idx) =>
            {
                // The sound plays before the carreau is reset, and each step does its own lookup
                // for the same OS.
                GetAByOS<PrgMacroCodeCompiler>(_os).PlayOneShot(BanqueSonore.Instance.data.caseCarreauOff);
                GetAByOS<PrgMacroCodeCompiler>(_os).graph.carreauxSept.RazCarreau(_idx);
            };
            ProgramsBridge.macroCompilerOnCompletePass = (_os) => { GetAByOS<PrgMacroCodeCompiler>(_os).OnCompletePass(); };
        }

        /// <summary>
        /// graph.Configurer runs even for null software, so the graph is configured before the
        /// early return. Only non-null software whose codeType is neither codeToConfigure nor
        /// defensiveCode prints the confirmation. For example, a defensiveCode software configures
        /// the graph silently.
        /// </summary>
        public void AssignSoftware(SoftwareCode _software)
        {
            graph.Configurer(_software);

            if (_software == null) return;

            switch (_software.codeType)
            {
                case CdContentType.codeToConfigure:
                case CdContentType.defensiveCode:
                    return;
            }

            // The [X] and [Z] placeholders in the translated sentence take the software's
            // translated name and this window's translated name.
            PrintText(MSG.GetSentence("softwareXAssignedtoZ")
              .Replace("[X]", _software.GetTranslatedName())
              .Replace("[Z]", GetFenetre_TranslatedName()));
        }



        public void OnCompletePass()
        {
            if (IsOpen())
            {
                Debug.Log("OnCompletePass");
                // Restarts the fold state from normalised time 0, so a repeated pass replays it
                // from the start. A pass completed while the window is closed shows nothing.
                graph.MainAnim.Play("macrocodeCompiler_Fold", -1, 0);
            }
        }


        public override void OnOpenStarted(bool direct)
        {
            // If the same-OS editor has no software, null reaches graph.Configurer and no message
            // is printed.
            AssignSoftware(GetAByOS<PrgMacroCodeEditor>(osTarget).graph.software);
        }

        public override void OnCloseStarted(bool direct = false)
        {
            GetAByOS<PrgMacroCodeEditor>(osTarget).graph.OnCompilationEnds_OrClose();
        }

        public override void OnCloseFinished()
        {
            AbstractWorld.MacrocodeCompiler_Mater3D.Instance.Hide();
        }

        public void PlaySonPasse()
        {
        }

        public void PlaySonMiniPasse()
        {
        }

        public override void OnCmd_Exe()
        {
            graph.DoCompile();
        }

        /// <summary>
        /// On restart, hiding the 3D instance is the only reset done here.
        /// </summary>
        public override void Raz_FromRestart()
        {
            AbstractWorld.MacrocodeCompiler_Mater3D.Instance.Hide();
        }

    }
}
