/*
 * Places a caret image after the last character of the diary writer's current input field in every
 * LateUpdate, or at the field's lower-left corner when the field is empty. It hides the caret once
 * the character count equals the field's maximum. Display activates the object and starts Blink,
 * which switches canShow between false and true on the two configured intervals while the object
 * is active. Because of ExecuteInEditMode, the positioning runs in the editor too.
 */
using DG.Tweening;
using TMPro;
using UnityEngine.UI;
using UnityEngine;
using System.Collections;

namespace IFSCL.Programs
{
    [ExecuteInEditMode]
    public class JournalCaret : MonoBehaviour
    {
        public Image image;
        public FDiaryTextWriterPrefab jj;
        public float blinkDelayInSeconds = 0.5f;
        public float blinkLengthInSeconds = 0.5f;

        public bool canShow;

        public int previousIndex;

        public void Display()
        {
            // Acts only when the object starts inactive; the second check is needed because a
            // coroutine cannot start on an inactive object, and the parent may still be hidden.
            if (!gameObject.activeSelf && !gameObject.activeInHierarchy)
            {
                gameObject.SetActive(true);
                if (gameObject.activeSelf && gameObject.activeInHierarchy)
                {
                    blinkCC = StartCoroutine(Blink());
                    
                }
            }
        }
        Coroutine blinkCC;

        public IEnumerator Blink()
        {
            // Each cycle spends the delay with canShow false and the length with it true: with
            // both at 0.5, one blink lasts 1 s.
            while (gameObject.activeInHierarchy)
            {
                canShow = false;
                yield return new WaitForSeconds(blinkDelayInSeconds);
                canShow = true;
                yield return new WaitForSeconds(blinkLengthInSeconds);
            }
        }

        public Vector2 caretOffsetBase;
        public Vector2 caretOffset;
        public Vector2 box;

        public void LateUpdate()
        {
            var field = jj.GetCurrentField();
            if (field.inputField.textInfo.characterCount > 0)
            {
                // The caret sits at the last character's origin x and descender y in text space,
                // shifted by the field's local position and caretOffset.
                var cinfo = field.inputField.textInfo.characterInfo[field.inputField.textInfo.characterCount - 1];
                // Calculate position for the caret
                GetComponent<RectTransform>().anchoredPosition = new Vector2(field.transform.localPosition.x, field.transform.localPosition.y) + new Vector2((cinfo.origin), (cinfo.descender)) + caretOffset;
            }
            else
            {
                // Half of sizeDelta, negated, is the lower-left corner of a rect with a centred
                // pivot: a 200 by 40 field gives (-100, -20) before caretOffsetBase is added.
                box = new Vector2(-field.inputField.rectTransform.sizeDelta.x / 2, -field.inputField.rectTransform.sizeDelta.y / 2);

                GetComponent<RectTransform>().anchoredPosition = new Vector2(field.transform.localPosition.x, field.transform.localPosition.y) + new Vector2(box.x, box.y) + caretOffsetBase;
            }

            // For example, with maxCharacters 10 the caret hides at 10 characters and shows at 9.
            if (field.maxCharacters == field.inputField.textInfo.characterCount)
            {
                image.enabled = false;
            }
            else
            {
                image.enabled = true;
            }
        }
    }
}
