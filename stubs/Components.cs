// Stand-in for the engine's built-in components and assets, written from the scripts' calls (not the
// engine's code). Sounds and animations play for their clip's length as the frames run; nothing is
// heard, drawn or simulated.
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        internal float length;

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { length = (float)lengthSamples / frequency };
        }
    }

    // Plays from Play or PlayOneShot until the clip's length has played, or Stop; a looping source
    // keeps playing.
    public class AudioSource : Behaviour
    {
        internal float left;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }

        public bool isPlaying
        {
            get { return left > 0; }
        }

        public void Play()
        {
            left = clip == null ? 0 : loop ? float.PositiveInfinity : clip.length;
        }

        public void Stop()
        {
            left = 0;
        }

        public void PlayOneShot(AudioClip clip)
        {
            left = Math.Max(left, clip.length);
        }
    }

    public class AnimationClip : Object
    {
        public float length { get; set; }
    }

    public class Animation : Behaviour
    {
        internal float left;

        public AnimationClip clip { get; set; }

        public bool isPlaying
        {
            get { return left > 0; }
        }

        public void Play()
        {
            left = clip == null ? 0 : clip.length;
        }
    }

    public class Light : Behaviour
    {
        public float intensity { get; set; }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
    }

    public class BoxCollider : Behaviour
    {
    }

    // isGrounded and velocity are set by the host, as the physics would.
    public class CharacterController : Component
    {
        public bool isGrounded { get; set; }
        public Vector3 velocity { get; set; }
    }

    public class GUITexture : Behaviour
    {
        public Color color { get; set; }
        public Rect pixelInset { get; set; }
    }

    public class Sprite : Object
    {
    }

    public class AsyncOperation
    {
        internal int scene;

        public float progress { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type requiredComponent)
        {
            type = requiredComponent;
        }
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(int height)
        {
        }
    }

    public class HideInInspector : Attribute
    {
    }
}
