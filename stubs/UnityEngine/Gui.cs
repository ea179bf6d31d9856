// Stand-in for Unity's immediate-mode GUI (GUI, GUIStyle, Rect, Color). Nothing is rendered: a
// repaint records what was drawn, and a button reports the click that Engine.cs hands it.
namespace UnityEngine
{
    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color grey { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
        public static Color black { get { return new Color(0, 0, 0, 1); } }
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public static GUIStyle none = new GUIStyle();
        public GUIStyleState normal = new GUIStyleState();
        public int fontSize;
        public Font font;
    }

    public static class GUI
    {
        /// <summary>
        /// Unlike Unity, this Button and Label ignore the style argument, and the hit test uses
        /// only the rect.
        /// </summary>
        public static bool Button(Rect position, Texture image, GUIStyle style)
        {
            return Engine.current.Button(position, image == null ? null : image.name);
        }

        public static bool Button(Rect position, string text)
        {
            return Engine.current.Button(position, text);
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            Engine.current.Draw("DrawTexture", position, image == null ? null : image.name);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Engine.current.Draw("Label", position, text);
        }
    }
}
