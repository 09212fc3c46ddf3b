// Stand-in for the engine's UI layout: layout groups place their active children when a rebuild is asked for; masks and the canvas scaler keep their settings.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class LayoutGroup : UIBehaviour
    {
        protected RectTransform rectTransform => (RectTransform)transform;
        protected List<RectTransform> rectChildren => transform.children.Select(c => c as RectTransform).Where(r => r != null && r.gameObject.activeInHierarchy).ToList();
        /// <summary>Places the children (the stand-in's whole layout pass).</summary>
        public abstract void SetLayoutHorizontal();
        public virtual void SetLayoutVertical() { }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        public float spacing { get; set; }
        /// <summary>Children side by side from the left edge (or the top edge), each sized as it is, <see cref="spacing"/> apart.</summary>
        protected void Stack(int axis)
        {
            Rect area = rectTransform.rect;
            float at = axis == 0 ? area.xMin : area.yMax;
            foreach (RectTransform child in rectChildren)
            {
                Vector2 size = child.sizeDelta, pos = child.anchoredPosition;
                if (axis == 0) { pos.x = at + child.pivot.x * size.x; at += size.x + spacing; }
                else { pos.y = at - (1f - child.pivot.y) * size.y; at -= size.y + spacing; }
                child.anchoredPosition = pos;
            }
        }
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        public override void SetLayoutHorizontal() => Stack(0);
    }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        public override void SetLayoutHorizontal() { }
        public override void SetLayoutVertical() => Stack(1);
    }

    public static class LayoutRebuilder
    {
        /// <summary>Lays out the layout groups under the rectangle, innermost first, as the engine's rebuild does.</summary>
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
        {
            if (layoutRoot == null) return;
            foreach (GameObject go in layoutRoot.gameObject.SelfAndDescendants().Reverse().ToList())
                foreach (LayoutGroup g in go.GetComponents<LayoutGroup>())
                    if (g.isActiveAndEnabled) { g.SetLayoutHorizontal(); g.SetLayoutVertical(); }
        }
        /// <summary>Rebuilds at the end of the frame.</summary>
        public static void MarkLayoutForRebuild(RectTransform rect)
        {
            if (rect != null) EngineLoop.endOfFrame.Add(() => { if (rect) ForceRebuildLayoutImmediate(rect); });
        }
    }

    public class Mask : UIBehaviour
    {
        public bool showMaskGraphic { get; set; } = true;
    }
    public class RectMask2D : UIBehaviour { }

    public class CanvasScaler : UIBehaviour
    {
        public Vector2 referenceResolution { get; set; } = new Vector2(800f, 600f);
    }
}
