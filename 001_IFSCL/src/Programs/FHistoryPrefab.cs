/*
 * Links PrgHistory to a view holding one HistoryGraph.
 */
namespace IFSCL.Programs
{
    public class FHistoryPrefab : FContentPrefab<PrgHistory>
    {
        public HistoryGraph historyGraph;


    }
}
