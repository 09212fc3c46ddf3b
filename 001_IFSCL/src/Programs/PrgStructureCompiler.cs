using UnityEngine.UI;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{

    /// <summary>
    /// Window that refuses manual closing while the virtual world still needs its window, and is
    /// never closed by the Fenleren path.
    /// </summary>
    public class PrgStructureCompiler : ProgramsF<FStructureCompilerPrefab>
    {
        public override void ManualCloseWinOnCondition()
        {
            // While this holds, the base close is skipped and only an error word is printed.
            if (VirtualBuild.NeedLyokoWindow())
            {
                PrintWord("fermetureIndispo", MSGcolor.erreur);
                return;
            }

            base.ManualCloseWinOnCondition();
        }

        public override bool CanCloseOnFenleren()
        {
            return false;
        }
    }
}
