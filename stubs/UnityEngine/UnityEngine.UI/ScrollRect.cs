// Stand-in for the engine's scroll view and scrollbar: they keep the content and the normalized scroll positions.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour
    {
        [SerializeField] RectTransform m_Content;
        Vector2 normalized = new Vector2(0f, 1f);
        public RectTransform content { get => m_Content; set => m_Content = value; }
        public Vector2 normalizedPosition { get => normalized; set => normalized = new Vector2(Mathf.Clamp01(value.x), Mathf.Clamp01(value.y)); }
        public float horizontalNormalizedPosition { get => normalized.x; set => normalizedPosition = new Vector2(value, normalized.y); }
        public float verticalNormalizedPosition { get => normalized.y; set => normalizedPosition = new Vector2(normalized.x, value); }
    }

    public class Scrollbar : Selectable
    {
        float valueField;
        public float value { get => valueField; set => valueField = Mathf.Clamp01(value); }
        /// <summary>
        /// Not clamped here, unlike Unity, which keeps the size between 0 and 1.
        /// </summary>
        public float size { get; set; } = 0.2f;
    }
}
