// Stand-in for DOTween's shortcuts on engine objects (transforms, materials, cameras, UI, audio, TextMesh Pro): each starts a tween of one of the target's values, targeted at the object so DOKill and DOComplete find it.
using System;
using DG.Tweening.Core;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    internal static class Tweens
    {
        internal static Tweener Float(object target, DOGetter<float> get, DOSetter<float> set, float end, float duration)
            => new ValueTweener<float>(get, set, end, duration, Mathf.LerpUnclamped, (a, b) => Mathf.Abs(b - a), target);
        internal static Tweener Vector2(object target, DOGetter<Vector2> get, DOSetter<Vector2> set, Vector2 end, float duration)
            => new ValueTweener<Vector2>(get, set, end, duration, UnityEngine.Vector2.LerpUnclamped, UnityEngine.Vector2.Distance, target);
        internal static Tweener Vector3(object target, DOGetter<Vector3> get, DOSetter<Vector3> set, Vector3 end, float duration)
            => new ValueTweener<Vector3>(get, set, end, duration, UnityEngine.Vector3.LerpUnclamped, UnityEngine.Vector3.Distance, target);
        internal static Tweener Color(object target, DOGetter<Color> get, DOSetter<Color> set, Color end, float duration)
            => new ValueTweener<Color>(get, set, end, duration, UnityEngine.Color.LerpUnclamped, (a, b) => Mathf.Sqrt((b.r - a.r) * (b.r - a.r) + (b.g - a.g) * (b.g - a.g) + (b.b - a.b) * (b.b - a.b) + (b.a - a.a) * (b.a - a.a)), target);
        internal static Tweener Rotation(object target, DOGetter<Quaternion> get, DOSetter<Quaternion> set, Vector3 endEuler, float duration)
            => new ValueTweener<Quaternion>(get, set, Quaternion.Euler(endEuler), duration, Quaternion.SlerpUnclamped, Quaternion.Angle, target);
        /// <summary>Tweens only the alpha: the colour's other channels are kept as they are at each step.</summary>
        internal static Tweener Alpha(object target, DOGetter<Color> get, DOSetter<Color> set, float endAlpha, float duration)
            => Float(target, () => get().a, a => { Color c = get(); set(new Color(c.r, c.g, c.b, a)); }, endAlpha, duration);
    }

    public static class ShortcutExtensions
    {
        public static int DOKill(this Component target, bool complete = false) => DOTween.KillWhere(t => Equals(t.target, target), complete);
        public static int DOKill(this Material target, bool complete = false) => DOTween.KillWhere(t => Equals(t.target, target), complete);
        public static int DOComplete(this Component target, bool withCallbacks = false) => DOTween.CompleteWhere(t => Equals(t.target, target));

        /// <summary>
        /// The snapping argument is ignored in this stub, here and in the other shortcuts that take
        /// it; in DOTween, true rounds the tweened values to whole numbers.
        /// </summary>
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
            => Tweens.Vector3(target, () => target.position, v => target.position = v, endValue, duration);
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
            => Tweens.Vector3(target, () => target.localPosition, v => target.localPosition = v, endValue, duration);
        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
            => Tweens.Float(target, () => target.localPosition.x, x => target.localPosition = new Vector3(x, target.localPosition.y, target.localPosition.z), endValue, duration);
        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
            => Tweens.Float(target, () => target.localPosition.y, y => target.localPosition = new Vector3(target.localPosition.x, y, target.localPosition.z), endValue, duration);
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
            => Tweens.Vector3(target, () => target.localScale, v => target.localScale = v, endValue, duration);
        public static Tweener DOScale(this Transform target, float endValue, float duration) => target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        public static Tweener DOScaleX(this Transform target, float endValue, float duration)
            => Tweens.Float(target, () => target.localScale.x, x => target.localScale = new Vector3(x, target.localScale.y, target.localScale.z), endValue, duration);
        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
            => Tweens.Float(target, () => target.localScale.y, y => target.localScale = new Vector3(target.localScale.x, y, target.localScale.z), endValue, duration);
        public static Tweener DOScaleZ(this Transform target, float endValue, float duration)
            => Tweens.Float(target, () => target.localScale.z, z => target.localScale = new Vector3(target.localScale.x, target.localScale.y, z), endValue, duration);
        /// <summary>
        /// The rotate mode is ignored in this stub, here and in DOLocalRotate: the rotation always
        /// goes the shortest way to the end orientation, whereas in DOTween modes such as
        /// FastBeyond360 can turn through more than a full circle.
        /// </summary>
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
            => Tweens.Rotation(target, () => target.rotation, q => target.rotation = q, endValue, duration);
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
            => Tweens.Rotation(target, () => target.localRotation, q => target.localRotation = q, endValue, duration);

        public static Tweener DOColor(this Camera target, Color endValue, float duration)
            => Tweens.Color(target, () => target.backgroundColor, c => target.backgroundColor = c, endValue, duration);
        public static Tweener DOColor(this Material target, Color endValue, float duration)
            => Tweens.Color(target, () => target.color, c => target.color = c, endValue, duration);
        public static Tweener DOColor(this Material target, Color endValue, string property, float duration)
            => Tweens.Color(target, () => target.GetColor(property), c => target.SetColor(property, c), endValue, duration);
        public static Tweener DOFloat(this Material target, float endValue, string property, float duration)
            => Tweens.Float(target, () => target.GetFloat(property), f => target.SetFloat(property, f), endValue, duration);
    }

    public static class DOTweenModuleUI
    {
        public static Tweener DOColor(this Graphic target, Color endValue, float duration)
            => Tweens.Color(target, () => target.color, c => target.color = c, endValue, duration);
        public static Tweener DOFade(this Graphic target, float endValue, float duration)
            => Tweens.Alpha(target, () => target.color, c => target.color = c, endValue, duration);
        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
            => Tweens.Float(target, () => target.alpha, a => target.alpha = a, endValue, duration);
        public static Tweener DOFillAmount(this Image target, float endValue, float duration)
            => Tweens.Float(target, () => target.fillAmount, f => target.fillAmount = f, Mathf.Clamp01(endValue), duration);
        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
            => Tweens.Vector2(target, () => target.anchoredPosition, v => target.anchoredPosition = v, endValue, duration);
        public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration, bool snapping = false)
            => Tweens.Float(target, () => target.anchoredPosition.x, x => target.anchoredPosition = new Vector2(x, target.anchoredPosition.y), endValue, duration);
        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration, bool snapping = false)
            => Tweens.Float(target, () => target.anchoredPosition.y, y => target.anchoredPosition = new Vector2(target.anchoredPosition.x, y), endValue, duration);
        public static Tweener DOSizeDelta(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
            => Tweens.Vector2(target, () => target.sizeDelta, v => target.sizeDelta = v, endValue, duration);
    }

    public static class DOTweenModuleAudio
    {
        public static Tweener DOFade(this AudioSource target, float endValue, float duration)
            => Tweens.Float(target, () => target.volume, v => target.volume = v, Mathf.Clamp01(endValue), duration);
    }

    public static class ShortcutExtensionsTMPText
    {
        /// <summary>Tweens the glow colour of the text's material (a material instance is made when the text has none).</summary>
        public static Tweener DOGlowColor(this TMP_Text target, Color endValue, float duration, bool useSharedMaterial = false)
        {
            // useSharedMaterial is ignored in this stub, which always tweens the text's own
            // material; in DOTween, true tweens the font's shared material instead.
            Material m = target.material != null ? target.material : (target.material = new Material((Shader)null));
            return Tweens.Color(target, () => m.GetColor("_GlowColor"), c => m.SetColor("_GlowColor", c), endValue, duration);
        }
    }
}
