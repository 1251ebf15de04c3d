// Stand-in for the Unity engine: built-in components that hold what is set on them (nothing is drawn or simulated)
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float orthographicSize = 5f;
        public bool isOrthoGraphic;
        public int cullingMask = -1;

        // The first enabled camera tagged MainCamera.
        public static Camera main { get { return Array.Find(allCameras, c => c.tag == "MainCamera"); } }
        public static Camera[] allCameras { get { return Engine.FindAll(typeof(Camera)).ConvertAll(o => (Camera)o).FindAll(c => c.enabled).ToArray(); } }

        // Viewport mapping as for a camera looking straight down +z with orthographicSize half-height.
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            // Unlike Unity, this ignores the camera's rotation and fieldOfView and maps
            // orthographically even when isOrthoGraphic is false.
            Vector3 d = p - transform.position;
            float h = 2f * orthographicSize, w = h * Screen.width / Screen.height;
            return new Vector3(d.x / w + 0.5f, d.y / h + 0.5f, d.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            float h = 2f * orthographicSize, w = h * Screen.width / Screen.height;
            return transform.position + new Vector3((v.x - 0.5f) * w, (v.y - 0.5f) * h, v.z);
        }
    }

    public class Renderer : Behaviour
    {
        /// <summary>
        /// The material getter hands back this same object, unlike Unity, where renderer.material
        /// first gives the renderer its own copy, so changes made through it here reach anything
        /// else holding the set material.
        /// </summary>
        [SerializeField] Material mat;
        // A renderer always has a material; a blank one until one is set.
        public Material material { get { return mat ?? (mat = new Material((Material)null)); } set { mat = value; } }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }

    public class MeshFilter : Component
    {
        public Mesh mesh { get; set; }
    }

    public class Collider : Behaviour { }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
    }

    // Clips are art and absent: a state is made for any name asked for, and plays until stopped.
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;

        public AnimationClip clip { get; set; }
        public WrapMode wrapMode { get; set; }
        public bool playAutomatically { get; set; } = true;

        public AnimationState this[string name]
        {
            get
            {
                if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState { name = name };
                return s;
            }
        }
        public AnimationClip GetClip(string name) { return this[name].clip; }

        public bool isPlaying { get { return playing != null; } }
        public bool IsPlaying(string name) { return playing == name; }
        public bool Play() { playing = clip != null ? clip.name : null; return playing != null; }
        public bool Play(string name) { this[name].time = 0f; playing = name; return true; }
        public void CrossFade(string name, float fadeLength = 0.3f) { Play(name); }
        public AnimationState PlayQueued(string name, QueueMode queue = QueueMode.CompleteOthers) { if (playing == null) Play(name); return this[name]; }
        public AnimationState CrossFadeQueued(string name, float fadeLength = 0.3f, QueueMode queue = QueueMode.CompleteOthers) { return PlayQueued(name, queue); }
        public void Rewind(string name) { this[name].time = 0f; }
        public void Stop() { playing = null; }
    }

    public class AnimationState
    {
        public string name;
        public float speed = 1f, time;
        public AnimationClip clip { get { return new AnimationClip { name = name }; } }
        /// <summary>
        /// Always 0 here, as clip builds a fresh AnimationClip with no length set, while Unity
        /// gives the clip's duration.
        /// </summary>
        public float length { get { return clip.length; } }
    }

    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8 }
    public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
}
