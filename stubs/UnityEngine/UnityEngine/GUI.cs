// Stand-in for the engine's immediate-mode GUI: nothing is drawn.
namespace UnityEngine
{
    public class GUIContent
    {
        public string text;
        public Texture image;
        public GUIContent(string text) { this.text = text; }
        public GUIContent(Texture image) { this.image = image; }
    }

    public static class GUI
    {
        public static Color color { get; set; } = Color.white;
        public static int depth { get; set; }
        public static void Label(Rect position, string text) { }
        public static void Label(Rect position, Texture image) { }
        public static void Label(Rect position, GUIContent content) { }
        public static void DrawTexture(Rect position, Texture image) { }
        /// <summary>
        /// Always false in this stub; Unity returns true when the button is clicked.
        /// </summary>
        public static bool Button(Rect position, string text) => false;
    }
}
