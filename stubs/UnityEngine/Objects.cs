// Stand-in for the Unity engine, which can't be had here: objects, components and the behaviours the scripts derive from.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Casts to GameObject, so a component passed here throws, where Unity's Destroy removes
        /// just that component from its object.
        /// </summary>
        public static void Destroy(Object obj) => Engine.destroyed.Add((GameObject)obj);

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = original as GameObject ?? ((Component)original).gameObject;
            // The copy is always active, and fields of a copied component that refer to parts of
            // the original still refer to them; Unity copies the original's active state and
            // redirects such references to the copy.
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            foreach (var part in source.components.Skip(1))
                copy.components.Add(part.CopyTo(copy));
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return original is GameObject ? copy : copy.components[source.components.IndexOf((Component)original)];
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.scene.Add(this);
        }

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool active { get => activeSelf; set => activeSelf = value; }
        public GUIText guiText => GetComponent<GUIText>();

        public void SetActive(bool value) => activeSelf = value;
        public bool CompareTag(string tag) => this.tag == tag;
        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        Component AddComponent(Type type)
        {
            foreach (RequireComponentAttribute need in type.GetCustomAttributes(typeof(RequireComponentAttribute), true))
                if (!components.Any(need.type.IsInstanceOfType))
                    AddComponent(need.type);
            var part = (Component)Activator.CreateInstance(type);
            part.gameObject = this;
            components.Add(part);
            return part;
        }

        // Host side: calls the method of that name on each behaviour of the object, as the engine's physics does for triggers.
        public void SendMessage(string methodName, object value)
        {
            // Does nothing when no behaviour has the method, where Unity by default logs an error
            // for a message with no receiver.
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
                behaviour.Call(methodName, value);
        }

        public static GameObject Find(string name) => Engine.Live().FirstOrDefault(g => g.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Live().FirstOrDefault(g => g.tag == tag);
        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public bool active { get => gameObject.active; set => gameObject.active = value; }
        public AudioSource audio => gameObject.GetComponent<AudioSource>();
        public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
        public Animation animation => gameObject.GetComponent<Animation>();

        public bool CompareTag(string tag) => gameObject.CompareTag(tag);

        internal virtual Component CopyTo(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        Dictionary<IEnumerator, double> routines = new Dictionary<IEnumerator, double>();

        public void StartCoroutine(IEnumerator routine) => Resume(routine);

        void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
                routines[routine] = Time.now + (routine.Current is WaitForSeconds wait ? wait.seconds : 0);
            else
                routines.Remove(routine);
        }

        internal void ResumeDueRoutines()
        {
            foreach (var due in routines.Where(r => r.Value <= Time.now).Select(r => r.Key).ToList())
                Resume(due);
        }

        // The scripts' lifecycle and message methods are private: found by name, as the engine finds them.
        internal void Call(string methodName, params object[] args)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
        }

        internal override Component CopyTo(GameObject owner)
        {
            var copy = (MonoBehaviour)base.CopyTo(owner);
            copy.awoken = copy.started = false;
            copy.routines = new Dictionary<IEnumerator, double>();
            return copy;
        }
    }

    // No parents here, so local and world values are one.
    public sealed class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Quaternion localRotation { get => rotation; set => rotation = value; }
        public Vector3 eulerAngles { get => rotation.EulerAngles(); set => rotation = Quaternion.Euler(value.x, value.y, value.z); }
        public Vector3 forward => rotation * new Vector3(0, 0, 1);

        public void LookAt(Transform target)
        {
            var to = target.position - position;
            rotation = Quaternion.Euler(-Quaternion.Degrees(to.y, Math.Sqrt(to.x * to.x + to.z * to.z)), Quaternion.Degrees(to.x, to.z), 0);
        }

        public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponentAttribute : Attribute
    {
        internal readonly Type type;

        public RequireComponentAttribute(Type type) => this.type = type;
    }
}
