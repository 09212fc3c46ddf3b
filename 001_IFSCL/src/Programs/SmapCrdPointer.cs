/*
 * Forwards clicks, hovers and hover exits on this 3D element to the sea map graph, passing its
 * GameObject; clicks skip the base handler, while hover and exit run it first.
 */
using IFSCL.AbstractWorld;


namespace IFSCL.Programs
{
    public class SmapCrdPointer : UI3D_Element
    {
        public override void OnMouseDownRaycast(bool isDoubleClick, bool isRight, bool isLeft)
        {
            ProgramsF.GetA_SC<PrgSeaMap>().graph.OnSelectObject(gameObject);
        }
        public override void OnMouseOverRaycast()
        {
            base.OnMouseOverRaycast();
            ProgramsF.GetA_SC<PrgSeaMap>().graph.OnOverObject(gameObject);
        }
        public override void OnMouseExitRaycast()
        {
            base.OnMouseExitRaycast();
            ProgramsF.GetA_SC<PrgSeaMap>().graph.OnExitObject(gameObject);
        }
    }
}
