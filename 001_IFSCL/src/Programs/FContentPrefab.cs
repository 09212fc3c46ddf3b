/*
 * Gives content prefabs typed access to their linked program logic.
 */
namespace IFSCL.Programs
{
    public class FContentPrefab<TLogic> : FContentPrefab where TLogic : ProgramsF
    {
        public TLogic logicAction => link as TLogic;
    }
}
