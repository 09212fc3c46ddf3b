// Stand-in for TextMesh Pro's input field: it keeps its text, caret and focus, takes the typed keys of the frame while focused, and raises its value-changed, submit and end-edit events as the engine does.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace TMPro
{
    public class TMP_InputField : Selectable, ISubmitHandler
    {
        public enum LineType { SingleLine, MultiLineSubmit, MultiLineNewline }
        [Serializable] public class SubmitEvent : UnityEvent<string> { }
        [Serializable] public class OnChangeEvent : UnityEvent<string> { }

        static readonly List<TMP_InputField> focused = new List<TMP_InputField>();
        static TMP_InputField() => EngineLoop.BeforeUpdate += () => { foreach (TMP_InputField f in focused.ToArray()) f.TakeKeys(); };

        [SerializeField] TMP_Text m_TextComponent;
        [SerializeField] Graphic m_Placeholder;
        [SerializeField] SubmitEvent m_OnSubmit = new SubmitEvent();
        [SerializeField] SubmitEvent m_OnEndEdit = new SubmitEvent();
        [SerializeField] OnChangeEvent m_OnValueChanged = new OnChangeEvent();
        string value = "";
        int caret, anchor;
        int limit;

        public TMP_Text textComponent { get => m_TextComponent; set { m_TextComponent = value; Show(); } }
        public Graphic placeholder { get => m_Placeholder; set => m_Placeholder = value; }
        public SubmitEvent onSubmit { get => m_OnSubmit; set => m_OnSubmit = value; }
        public SubmitEvent onEndEdit { get => m_OnEndEdit; set => m_OnEndEdit = value; }
        public OnChangeEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }
        public LineType lineType { get; set; }
        public bool readOnly { get; set; }
        public bool isFocused => focused.Contains(this);
        public bool wasCanceled { get; private set; }
        /// <summary>0 means no limit; a new limit cuts the text.</summary>
        public int characterLimit { get => limit; set { limit = Math.Max(0, value); if (limit > 0 && this.value.Length > limit) text = this.value.Substring(0, limit); } }
        public int caretPosition { get => caret; set => caret = anchor = Mathf.Clamp(value, 0, this.value.Length); }

        public string text { get => value; set => SetText(value); }
        void SetText(string input)
        {
            input = input ?? "";
            if (limit > 0 && input.Length > limit) input = input.Substring(0, limit);
            if (input == value) return;
            value = input;
            caret = Mathf.Min(caret, value.Length); anchor = Mathf.Min(anchor, value.Length);
            Show();
            m_OnValueChanged.Invoke(value);
        }
        void Show()
        {
            if (m_TextComponent != null) m_TextComponent.text = value;
            if (m_Placeholder != null) m_Placeholder.enabled = value.Length == 0;
        }

        public void MoveTextEnd(bool shift) { caret = value.Length; if (!shift) anchor = caret; }
        public void MoveTextStart(bool shift) { caret = 0; if (!shift) anchor = caret; }
        public void MoveToEndOfLine(bool shift, bool ctrl)
        {
            int end = ctrl ? value.Length : value.IndexOf('\n', caret) is int n && n >= 0 ? n : value.Length;
            caret = end; if (!shift) anchor = caret;
        }

        /// <summary>Takes the keyboard: the field focused before loses it (its end-edit is raised).</summary>
        public void ActivateInputField()
        {
            // Here focus is taken at once, and a field that is not interactable can be focused;
            // the engine's field refuses one that is not interactable and only starts editing on
            // its next update.
            if (!isActiveAndEnabled || isFocused) return;
            foreach (TMP_InputField other in focused.ToArray()) other.DeactivateInputField();
            wasCanceled = false;
            focused.Add(this);
        }
        public void DeactivateInputField(bool clearSelection = false)
        {
            if (!focused.Remove(this)) return;
            if (clearSelection) anchor = caret;
            if (!wasCanceled) m_OnEndEdit.Invoke(value);
        }
        public override void OnSelect(BaseEventData eventData) => ActivateInputField();
        public override void OnDeselect(BaseEventData eventData) => DeactivateInputField();
        public void OnSubmit(BaseEventData eventData) { if (IsActive() && IsInteractable() && !isFocused) ActivateInputField(); }
        void OnDisable() => DeactivateInputField();

        /// <summary>The frame's typed characters go in at the caret (replacing a selection); backspace deletes; enter submits a single-line field and ends its edit; escape cancels.</summary>
        void TakeKeys()
        {
            // Only typed characters, backspace, enter and escape are handled here; the arrow keys,
            // Delete and the copy, cut, paste and select-all shortcuts, which the engine's field
            // handles, do nothing in this stub.
            if (!isActiveAndEnabled) { DeactivateInputField(); return; }
            string typed = Input.inputString;
            bool enter = Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter);
            if (Input.GetKeyDown(KeyCode.Backspace) && typed.IndexOf('\b') < 0) typed = "\b" + typed;
            foreach (char c in typed)
            {
                if (c == '\n' || c == '\r') { enter = true; continue; }
                if (readOnly) continue;
                int from = Math.Min(caret, anchor), to = Math.Max(caret, anchor);
                if (c == '\b')
                {
                    if (from == to && from > 0) from--;
                    if (from == to) continue;
                    Edit(value.Remove(from, to - from), from);
                }
                else if (!char.IsControl(c) && (limit == 0 || value.Length - (to - from) < limit))
                    Edit(value.Substring(0, from) + c + value.Substring(to), from + 1);
            }
            if (enter)
            {
                if (lineType == LineType.MultiLineNewline && !readOnly) { Edit(value.Insert(Math.Min(caret, anchor), "\n"), Math.Min(caret, anchor) + 1); return; }
                if (!readOnly) m_OnSubmit.Invoke(value);
                DeactivateInputField();
            }
            else if (Input.GetKeyDown(KeyCode.Escape)) { wasCanceled = true; DeactivateInputField(); }
        }
        void Edit(string newText, int newCaret)
        {
            string before = value;
            value = newText;
            caret = anchor = newCaret;
            Show();
            if (before != value) m_OnValueChanged.Invoke(value);
        }
    }
}
