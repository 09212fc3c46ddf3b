// Stand-in for the engine's canvas group, RectTransformUtility and text anchors: they keep their values and map screen points onto rectangles.
namespace UnityEngine
{
    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
    }

    public static class RectTransformUtility
    {
        /// <summary>With no camera the canvas is a screen overlay: world units are screen pixels. With a camera the screen ray meets the rectangle's plane.</summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            Vector3 world;
            if (cam == null) world = new Vector3(screenPoint.x, screenPoint.y, rect.position.z);
            else
            {
                Ray ray = cam.ScreenPointToRay(screenPoint);
                if (!new Plane(rect.rotation * Vector3.back, rect.position).Raycast(ray, out float enter)) return false;
                world = ray.GetPoint(enter);
            }
            localPoint = rect.InverseTransformPoint(world);
            return true;
        }
    }
}

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
}
