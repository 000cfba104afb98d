// Stand-in for the Unity engine, which can't be had here: the host's side, which the engine does by itself.
// It holds the scene, steps the frames (Awake, Start, Update, coroutines, OnGUI) and takes the player's input.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        internal static readonly HashSet<object> pressed = new HashSet<object>();
        internal static readonly HashSet<string> clicked = new HashSet<string>();

        // What the last frame drew.
        public static List<GUIControl> Drawn { get; } = new List<GUIControl>();

        public static void NewScene()
        {
            scene.Clear();
            destroyed.Clear();
            pressed.Clear();
            clicked.Clear();
            Drawn.Clear();
            GUI.Reset();
            Time.now = 0;
            Time.deltaTime = 0;
            Time.frameCount = 0;
            Random.source = new System.Random(0);
        }

        // An object held outside the scene, never updated or found, for Instantiate to copy.
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name);
            scene.Remove(prefab);
            return prefab;
        }

        // For the next frame: a named button such as "Use", or a mouse button's number.
        public static void Press(object button) => pressed.Add(button);

        // For the next frame: the GUI button with that text.
        public static void Click(string text) => clicked.Add(text);

        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Drawn.Clear();
            GUI.Reset();
            Each(b => !b.awoken, b => { b.awoken = true; b.Call("Awake"); });
            Each(b => b.awoken && b.enabled && !b.started, b => { b.started = true; b.Call("Start"); });
            Each(b => b.started && b.enabled, b => b.Call("Update"));
            Each(b => b.started && b.enabled, b => b.ResumeDueRoutines());
            Each(b => b.started && b.enabled, b => b.Call("OnGUI"));
            scene.RemoveAll(destroyed.Contains);
            destroyed.Clear();
            Time.now += deltaTime;
            Time.frameCount++;
            pressed.Clear();
            clicked.Clear();
        }

        internal static IEnumerable<GameObject> Live() => scene.Where(g => g.activeSelf);

        static void Each(Func<MonoBehaviour, bool> due, Action<MonoBehaviour> call)
        {
            foreach (var behaviour in Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
                if (behaviour.gameObject.activeSelf && due(behaviour))
                    call(behaviour);
        }
    }
}
