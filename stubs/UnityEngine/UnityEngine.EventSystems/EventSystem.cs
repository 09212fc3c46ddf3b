// Stand-in for the engine's UI event system: the current system and whether the pointer is over a UI object.
using UnityEngine;

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }

    public class EventSystem : UIBehaviour
    {
        static EventSystem currentField;
        public static EventSystem current { get => currentField != null ? currentField : null; set => currentField = value; }
        public GameObject currentSelectedGameObject { get; private set; }
        public bool sendNavigationEvents { get; set; } = true;
        /// <summary>The UI object under the pointer; the stand-in draws no UI, so only a caller that places one sets it.</summary>
        public GameObject pointerOverObject { get; set; }

        protected virtual void OnEnable() { if (currentField == null) currentField = this; }
        protected virtual void OnDisable() { if (currentField == this) currentField = null; }

        public bool IsPointerOverGameObject() => pointerOverObject != null && pointerOverObject.activeInHierarchy;
        public bool IsPointerOverGameObject(int pointerId) => IsPointerOverGameObject();
        public void SetSelectedGameObject(GameObject selected) => currentSelectedGameObject = selected;
    }
}
