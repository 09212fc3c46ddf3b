/*
 * Shows one code glyph's sprite, or clears the sprite and hides the entry when the glyph type is
 * Unknown.
 */
using IFSCL;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	public class GlyphEntry : MonoBehaviour
	{
		public Image codeGlyph;

		public void Set(CodeGlyphType codeGlyphType)
		{
			if (codeGlyphType != CodeGlyphType.Unknown)
			{
				codeGlyph.sprite = CodeGlyphREF.GetByEnum(codeGlyphType).sprite;
				gameObject.SetActive(true);
			}
			else
			{
				codeGlyph.sprite = null;
				gameObject.SetActive(false);
			}
		}
	}
}
