// Stand-in for TextMesh Pro's text components: they keep their text and settings, and lay the text out in a plain fixed-advance font so the text, line and character information can be read back; nothing is drawn.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public abstract class TMP_Text : MaskableGraphic
    {
        static readonly Regex tags = new Regex("<[^<>]*>");
        string value = "";
        [System.NonSerialized] bool laidOut;
        readonly TMP_TextInfo info = new TMP_TextInfo();
        readonly Mesh meshField = new Mesh();

        public virtual string text { get => value; set { this.value = value ?? ""; laidOut = false; } }
        public void SetText(string sourceText) => text = sourceText;
        public float fontSize { get; set; } = 36f;
        public bool richText { get; set; } = true;
        public int maxVisibleLines { get; set; } = 99999;
        public float alpha { get => color.a; set => color = new Color(color.r, color.g, color.b, value); }
        /// <summary>The mesh the text is drawn with: four vertices a visible character, in the text's colour.</summary>
        public Mesh mesh => meshField;
        /// <summary>The layout of the current text (laid out when read, as the engine does before a render).</summary>
        public TMP_TextInfo textInfo { get { if (!laidOut) Layout(); return info; } }

        public void ForceMeshUpdate(bool ignoreActiveState = false, bool forceTextReparsing = false)
        {
            Layout();
            var vertices = new List<Vector3>();
            for (int i = 0; i < info.characterCount; i++)
                if (info.characterInfo[i] is TMP_CharacterInfo c && c.isVisible)
                {
                    vertices.Add(new Vector3(c.origin, c.descender)); vertices.Add(new Vector3(c.origin, c.ascender));
                    vertices.Add(new Vector3(c.xAdvance, c.ascender)); vertices.Add(new Vector3(c.xAdvance, c.descender));
                }
            meshField.vertices = vertices.ToArray();
            var colors = new Color[vertices.Count];
            for (int i = 0; i < colors.Length; i++) colors[i] = color;
            meshField.colors = colors;
        }
        public void UpdateGeometry(Mesh mesh, int index) { }

        /// <summary>Each character advances half the font size; lines break at line feeds and are 1.2 font sizes apart, from the top-left of the rectangle.</summary>
        void Layout()
        {
            laidOut = true;
            string shown = richText ? tags.Replace(value, "") : value;
            float advance = fontSize * 0.5f, ascent = fontSize * 0.8f, descent = fontSize * 0.2f, lineHeight = fontSize * 1.2f;
            Rect area = rectTransform.rect;
            var chars = new List<TMP_CharacterInfo>();
            var lines = new List<TMP_LineInfo>();
            float x = area.xMin, baseline = area.yMax - ascent;
            int lineStart = 0;
            for (int i = 0; i <= shown.Length; i++)
            {
                if (i == shown.Length || shown[i] == '\n')
                {
                    if (i < shown.Length || i > lineStart || lines.Count == 0)
                        lines.Add(new TMP_LineInfo { firstCharacterIndex = lineStart, lastCharacterIndex = i - 1, characterCount = i - lineStart + (i < shown.Length ? 1 : 0), baseline = baseline, ascender = baseline + ascent, descender = baseline - descent, lineHeight = lineHeight });
                    if (i == shown.Length) break;
                    chars.Add(new TMP_CharacterInfo { character = '\n', index = i, lineNumber = lines.Count - 1, origin = x, xAdvance = x, baseLine = baseline, ascender = baseline + ascent, descender = baseline - descent });
                    x = area.xMin; baseline -= lineHeight; lineStart = i + 1;
                    continue;
                }
                char c = shown[i];
                chars.Add(new TMP_CharacterInfo { character = c, index = i, lineNumber = lines.Count, origin = x, xAdvance = x + advance, baseLine = baseline, ascender = baseline + ascent, descender = baseline - descent, isVisible = !char.IsWhiteSpace(c) });
                x += advance;
            }
            if (shown.Length == 0) lines.Clear();
            info.characterInfo = Fill(info.characterInfo, chars);
            info.characterCount = chars.Count;
            info.lineInfo = Fill(info.lineInfo, lines);
            info.lineCount = lines.Count;
        }
        /// <summary>As the engine's text info: the arrays keep their capacity (a power of two), so entries past the count read as blank.</summary>
        static T[] Fill<T>(T[] array, List<T> items)
        {
            int capacity = Mathf.Max(array.Length, Mathf.NextPowerOfTwo(items.Count));
            var result = new T[capacity];
            items.CopyTo(result);
            return result;
        }
    }

    public class TextMeshProUGUI : TMP_Text { }
    public class TextMeshPro : TMP_Text { }

    public class TMP_TextInfo
    {
        public int characterCount;
        public int lineCount;
        public TMP_CharacterInfo[] characterInfo = new TMP_CharacterInfo[8];
        public TMP_LineInfo[] lineInfo = new TMP_LineInfo[2];
    }

    public struct TMP_LineInfo
    {
        public int characterCount, firstCharacterIndex, lastCharacterIndex;
        public float ascender, baseline, descender, lineHeight;
    }

    public struct TMP_CharacterInfo
    {
        public char character;
        public int index, lineNumber;
        public float origin, xAdvance, ascender, baseLine, descender;
        public bool isVisible;
    }
}
