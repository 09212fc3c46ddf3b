// Stand-in for the render pipeline's post-processing volume: it keeps its weight; nothing is rendered.
namespace UnityEngine.Rendering
{
    public class Volume : Behaviour
    {
        public float weight { get; set; } = 1f;
    }
}
