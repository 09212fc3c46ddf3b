/*
 * Displays a glyph's id as a four-digit number and slides a circle marker sideways in proportion
 * to that id, tweening it during play and snapping it in the editor.
 */
using DG.Tweening;
using IFSCL;
using TMPro;
using UnityEngine;

namespace IFSCL.Programs
{
	public class GlyphRecapLine : MonoBehaviour
	{
		public TextMeshProUGUI txt;
		public RectTransform circle;

		public void Set(CodeGlyphType codeGlyphType)
		{
			var index = 0;
			// When the lookup returns null, index stays 0, shown as 0000.
			if (CodeGlyphREF.GetByEnum(codeGlyphType, true) != null)
			{
				index=CodeGlyphREF.GetByEnum(codeGlyphType).id;
			}
			txt.text = string.Format("{0:0000}", index);
			if (Application.isPlaying)
			{
				// Ids map from 0..9999 onto x from -39 to 73; for example, id 5000 gives Lerp(-39,
				// 73, 0.50005) ≈ 17.
				circle.DOAnchorPosX(Mathf.Lerp(-39, 73, index / 9999f), 1);
			}
			else
			{
				float lerped = Mathf.Lerp(-39,73, index / 9999f);
				Debug.Log("glyphLineUpdate " + name + " new X percentage for index " + index + " = " + (index / 9999f));
				circle.anchoredPosition = new Vector2(lerped, circle.anchoredPosition.y);
			}
		}
	}
}
