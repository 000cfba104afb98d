// Stand-in for the Unity engine, which can't be had here: the immediate GUI, recording each control drawn in a frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed record GUIControl(string Text, Texture Image, Rect Rect, Color Color);

    public static class GUI
    {
        static readonly Stack<Rect> groups = new Stack<Rect>();

        public static GUISkin skin { get; set; }
        public static Color color { get; set; }

        public static bool Button(Rect position, string text)
        {
            Draw(position, text, null);
            // True whenever a click was queued for a button with this text, wherever it is drawn;
            // Unity's GUI.Button instead answers a mouse click inside the position rect.
            return Engine.clicked.Contains(text);
        }

        public static void Label(Rect position, string text) => Draw(position, text, null);
        public static void DrawTexture(Rect position, Texture image) => Draw(position, null, image);
        public static void BeginGroup(Rect position) => groups.Push(Place(position));
        public static void EndGroup() => groups.Pop();

        internal static void Reset()
        {
            groups.Clear();
            skin = null;
            color = Color.white;
        }

        static void Draw(Rect position, string text, Texture image) => Engine.Drawn.Add(new GUIControl(text, image, Place(position), color));

        // Inside a group a rect is relative to it and cut at its edges.
        static Rect Place(Rect r)
        {
            if (groups.Count == 0)
                return r;
            var g = groups.Peek();
            float left = Math.Max(g.x, g.x + r.x), top = Math.Max(g.y, g.y + r.y);
            float right = Math.Min(g.x + g.width, g.x + r.x + r.width), bottom = Math.Min(g.y + g.height, g.y + r.y + r.height);
            return new Rect(left, top, Math.Max(0, right - left), Math.Max(0, bottom - top));
        }
    }

    public class GUISkin : Object
    {
        public GUIStyle box { get; } = new GUIStyle();
    }

    public class GUIStyle
    {
        public GUIStyleState normal { get; } = new GUIStyleState();
    }

    public class GUIStyleState
    {
        public Color textColor { get; set; }
    }
}
