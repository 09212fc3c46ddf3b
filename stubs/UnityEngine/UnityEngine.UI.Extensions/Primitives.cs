// Stand-in for the UI Extensions package's primitives (line renderer, circle), gradient effect, radial layout, scroll helper and read-only attribute: they keep their values and lay out; nothing is drawn.
using UnityEngine.UI;

namespace UnityEngine.UI.Extensions
{
    public class UIPrimitiveBase : MaskableGraphic { }

    public class UILineRenderer : UIPrimitiveBase
    {
        public Vector2[] m_points = new Vector2[0];
        /// <summary>The points themselves: changing an element changes the line.</summary>
        public Vector2[] Points { get => m_points; set { if (m_points == value) return; m_points = value; SetAllDirty(); } }
    }

    public class UICircle : UIPrimitiveBase
    {
        /// <summary>The share of the full circle drawn, 0 to 1.</summary>
        public float Arc { get; set; } = 1f;
        public int ArcRotation { get; set; }
        public int Padding { get; set; }
    }

    public class Gradient : BaseMeshEffect
    {
        public Color Vertex1 { get; set; } = Color.white;
        public Color Vertex2 { get; set; } = Color.black;
    }

    /// <summary>Places the active children on a circle of radius <see cref="fDistance"/>, spread from <see cref="StartAngle"/> over MinAngle..MaxAngle.</summary>
    public class RadialLayout : LayoutGroup
    {
        public float fDistance = 100f;
        [Range(0f, 360f)] public float MinAngle, MaxAngle = 360f, StartAngle;
        public override void SetLayoutHorizontal()
        {
            var children = rectChildren;
            if (children.Count == 0) return;
            float step = (MaxAngle - MinAngle) / children.Count, angle = StartAngle;
            foreach (RectTransform child in children)
            {
                child.localPosition = new Vector3(Mathf.Cos(angle * Mathf.Deg2Rad), Mathf.Sin(angle * Mathf.Deg2Rad), 0f) * fDistance;
                angle += step;
            }
        }
    }

    public static class ScrollRectExtensions
    {
        public static void ScrollToBottom(this ScrollRect scrollRect) => scrollRect.normalizedPosition = new Vector2(0f, 0f);
    }
}

namespace UnityEngine.UI.Extensions
{
    /// <summary>Shows a field read-only in the inspector; nothing reads it here.</summary>
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class ReadOnlyAttribute : PropertyAttribute { }
}
