// Stand-in for the Unity engine, which can't be had here: assets and the components the scripts use, recording what they were asked to do.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AnimationClip : Object { }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class Shader : Object
    {
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Material : Object
    {
        public Shader shader { get; set; }
        public Texture mainTexture { get; set; }
    }

    public class Collider : Component { }

    public class Light : Behaviour { }

    public class GUIText : Behaviour
    {
        public string text { get; set; }
    }

    public class ParticleEmitter : Component
    {
        public float minEmission { get; set; }
        public float maxEmission { get; set; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public List<AudioClip> Played { get; } = new List<AudioClip>();

        public void Play() => Played.Add(clip);
        public void PlayOneShot(AudioClip clip) => Played.Add(clip);
    }

    public class Animation : Behaviour
    {
        public string LastPlayed { get; set; }

        /// <summary>
        /// Records any name, even one with no clip, where Unity's Animation.Play plays nothing and
        /// returns false for an unknown name.
        /// </summary>
        public void Play(string animation) => LastPlayed = animation;
        public void CrossFade(string animation) => LastPlayed = animation;
    }

    // Adds up the force and the torque it is given.
    public class Rigidbody : Component
    {
        public Vector3 Force { get; private set; }
        public Vector3 Torque { get; private set; }

        public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));
        public void AddForce(Vector3 force) => Force += force;
        public void AddTorque(float x, float y, float z) => Torque += new Vector3(x, y, z);
    }
}
