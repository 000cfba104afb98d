// Stand-in for the Unity engine, which can't be had here: values, maths, the clock, input and the screen.
using System;
using Numerics = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up => new Vector3(0, 1, 0);

        public static float Distance(Vector3 a, Vector3 b) => Numerics.Vector3.Distance(a, b);
        public static Vector3 operator *(Vector3 v, float f) => (Numerics.Vector3)v * f;
        public static Vector3 operator +(Vector3 a, Vector3 b) => (Numerics.Vector3)a + (Numerics.Vector3)b;
        public static Vector3 operator -(Vector3 a, Vector3 b) => (Numerics.Vector3)a - (Numerics.Vector3)b;
        public static implicit operator Numerics.Vector3(Vector3 v) => new Numerics.Vector3(v.x, v.y, v.z);
        public static implicit operator Vector3(Numerics.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
    }

    public struct Quaternion
    {
        readonly Numerics.Quaternion value;

        Quaternion(Numerics.Quaternion value) => this.value = value;

        public static Quaternion identity => new Quaternion(Numerics.Quaternion.Identity);

        // Degrees, applied z, then x, then y.
        public static Quaternion Euler(float x, float y, float z) =>
            new Quaternion(Numerics.Quaternion.CreateFromYawPitchRoll(Radians(y), Radians(x), Radians(z)));

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion(Numerics.Quaternion.Slerp(a.value, b.value, t));
        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.value * b.value);
        public static Vector3 operator *(Quaternion q, Vector3 v) => Numerics.Vector3.Transform(v, q.value);

        internal Vector3 EulerAngles()
        {
            Vector3 forward = this * new Vector3(0, 0, 1), right = this * new Vector3(1, 0, 0), up = this * Vector3.up;
            float pitch = -Degrees(forward.y, Math.Sqrt(forward.x * forward.x + forward.z * forward.z));
            return new Vector3(Wrap(pitch), Wrap(Degrees(forward.x, forward.z)), Wrap(Degrees(right.y, up.y)));
        }

        internal static float Degrees(double y, double x) => (float)(Math.Atan2(y, x) * 180 / Math.PI);
        static float Radians(float degrees) => (float)(degrees * Math.PI / 180);
        static float Wrap(float degrees) => (degrees % 360 + 360) % 360;
    }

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

        public static Color clear => new Color(0, 0, 0, 0);
        public static Color red => new Color(1, 0, 0, 1);
        public static Color white => new Color(1, 1, 1, 1);
    }

    public static class Mathf
    {
        public static int RoundToInt(float f) => (int)Math.Round(f);
    }

    public static class Random
    {
        internal static System.Random source;

        public static int Range(int min, int max) => source.Next(min, max);
        public static float value => (float)source.NextDouble();
    }

    // The frames' clock: the host's frame step moves it on.
    public static class Time
    {
        internal static double now;

        public static float deltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
        /// <summary>
        /// Frame time, not wall-clock time as in Unity, so it advances only as frames are stepped.
        /// </summary>
        public static float realtimeSinceStartup => (float)now;
    }

    public static class Input
    {
        /// <summary>
        /// An unknown button name just gives false here, where Unity throws for a button that is
        /// not set up in the input manager.
        /// </summary>
        public static bool GetButtonDown(string buttonName) => Engine.pressed.Contains(buttonName);
        public static bool GetMouseButtonDown(int button) => Engine.pressed.Contains(button);
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1024 by 768, where Unity reports the real window size.
        /// </summary>
        public static int width => 1024;
        public static int height => 768;
    }
}
