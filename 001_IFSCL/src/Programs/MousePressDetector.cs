/*
 * Tracks whether the left mouse button is still held after a pointer press on this object: a
 * pointer-down sets mousePressed, and releasing the left button in a later frame clears it.
 */
namespace IFSCL.Programs
{
    using UnityEngine;
    using UnityEngine.EventSystems;

    public class MousePressDetector : MonoBehaviour,IPointerDownHandler
    {
        public bool mousePressed;

        public void OnPointerDown(PointerEventData eventData)
        {
            mousePressed = true;
        }

        public void Update()
        {
            if (mousePressed)
            {
                if (Input.GetMouseButtonUp(0))
                {
                    mousePressed = false;
                }
            }
        }
    }
}
