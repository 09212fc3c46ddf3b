// Stand-in for the engine's UI graphics (Graphic, Image, RawImage, Text) and mesh effects: they keep the values set on them; nothing is drawn.
using UnityEngine;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Graphic : UIBehaviour
    {
        public virtual Color color { get; set; } = Color.white;
        public bool raycastTarget { get; set; } = true;
        Material assignedMaterial;
        /// <summary>With none assigned, a graphic draws with the default UI material (never null).</summary>
        public virtual Material material { get => assignedMaterial ?? (assignedMaterial = new Material((Shader)null) { name = "Default UI Material" }); set => assignedMaterial = value; }
        public RectTransform rectTransform => (RectTransform)transform;
        /// <summary>
        /// These three do nothing here; in Unity they queue layout, mesh or material rebuilds.
        /// </summary>
        public virtual void SetAllDirty() { }
        public virtual void SetVerticesDirty() { }
        public virtual void SetMaterialDirty() { }
        /// <summary>
        /// Sets color's alpha at once; Unity fades the canvas renderer's colour over the duration
        /// and leaves color unchanged.
        /// </summary>
        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) => color = new Color(color.r, color.g, color.b, alpha);
        /// <summary>
        /// Likewise sets color at once and ignores useAlpha, where Unity tweens the canvas renderer
        /// instead.
        /// </summary>
        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) => color = targetColor;
    }

    public class MaskableGraphic : Graphic
    {
        public bool maskable { get; set; } = true;
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }
        float fill = 1f;
        Sprite overrideSpriteField;
        public Sprite sprite { get; set; }
        /// <summary>The sprite shown: the override when one is set, else the sprite.</summary>
        public Sprite overrideSprite { get => overrideSpriteField != null ? overrideSpriteField : sprite; set => overrideSpriteField = value; }
        public Type type { get; set; }
        public FillMethod fillMethod { get; set; } = FillMethod.Radial360;
        public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
        public bool preserveAspect { get; set; }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
        public Rect uvRect { get; set; } = new Rect(0f, 0f, 1f, 1f);
    }

    public class Text : MaskableGraphic
    {
        string value = "";
        public virtual string text { get => value; set => this.value = value ?? ""; }
        public TextAnchor alignment { get; set; } = TextAnchor.UpperLeft;
        public int fontSize { get; set; } = 14;
    }

    public abstract class BaseMeshEffect : UIBehaviour { }
    public class Shadow : BaseMeshEffect
    {
        public Color effectColor { get; set; } = new Color(0f, 0f, 0f, 0.5f);
        public Vector2 effectDistance { get; set; } = new Vector2(1f, -1f);
    }
    public class Outline : Shadow { }
}
