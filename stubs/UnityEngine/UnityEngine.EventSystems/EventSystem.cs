// Stand-in for the engine's UI event system: the current system, its input module, the selected object and whether the pointer is over a UI object.
using UnityEngine;

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive() => isActiveAndEnabled;
    }

    public class EventSystem : UIBehaviour
    {
        static EventSystem currentField;
        public static EventSystem current { get => currentField != null ? currentField : null; set => currentField = value; }
        public GameObject currentSelectedGameObject { get; private set; }
        public bool sendNavigationEvents { get; set; } = true;
        public BaseInputModule currentInputModule => GetComponent<BaseInputModule>();
        /// <summary>The UI object under the pointer; the stand-in draws no UI, so only a caller that places one sets it.</summary>
        public GameObject pointerOverObject { get; set; }

        protected virtual void OnEnable() { if (currentField == null) currentField = this; }
        protected virtual void OnDisable() { if (currentField == this) currentField = null; }

        public bool IsPointerOverGameObject() => pointerOverObject != null && pointerOverObject.activeInHierarchy;
        public bool IsPointerOverGameObject(int pointerId) => IsPointerOverGameObject();
        /// <summary>Selects the object: the one selected before gets OnDeselect, the new one OnSelect, as the engine sends them.</summary>
        public void SetSelectedGameObject(GameObject selected)
        {
            if (selected == currentSelectedGameObject) return;
            GameObject previous = currentSelectedGameObject;
            currentSelectedGameObject = selected;
            var data = new BaseEventData(this);
            if (previous != null) foreach (IDeselectHandler h in previous.GetComponents<IDeselectHandler>()) h.OnDeselect(data);
            if (selected != null) foreach (ISelectHandler h in selected.GetComponents<ISelectHandler>()) h.OnSelect(data);
        }
    }

    public abstract class BaseInputModule : UIBehaviour
    {
        protected EventSystem eventSystem => GetComponent<EventSystem>();
        public virtual bool IsPointerOverGameObject(int pointerId) => eventSystem != null && eventSystem.IsPointerOverGameObject(pointerId);
    }

    public abstract class PointerInputModule : BaseInputModule
    {
        /// <summary>The pointer's last event: over the object the event system has under the pointer, at the mouse position.</summary>
        protected PointerEventData GetLastPointerEventData(int id)
        {
            EventSystem es = eventSystem;
            if (es == null) return null;
            return new PointerEventData(es) { pointerId = id, position = Input.mousePosition, pointerEnter = es.IsPointerOverGameObject(id) ? es.pointerOverObject : null };
        }
    }

    public class StandaloneInputModule : PointerInputModule { }
}
