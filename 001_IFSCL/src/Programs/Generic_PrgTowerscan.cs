/*
 * Binds the TGraph component found on the window content to graph, reporting a critical message
 * when it is absent, before the base content-created handling runs.
 */
using IFSCL.RealWorld;
using UnityEngine;

namespace IFSCL.Programs
{
    public abstract class Generic_PrgTowerscan<TGraph> : Generic_PrgTowerscan where TGraph : FGenericTowerscanPrefab
    {
        public TGraph graph { get; private set; }
        public override void OnFContentCreated(FContentPrefab fenetreGameObject)
        {
            this.graph = fenetreGameObject.GetComponent<TGraph>();
            if (this.graph == null)
            {
                MSG.AffCriticalInfo(GetType().Name + " couldn't find graph " + typeof(TGraph).Name, null, true);
            }
            base.OnFContentCreated(fenetreGameObject);
        }
    }
}
