// Stand-in for the Unity engine (not Unity itself): time, input, saved prefs, the application, sound,
// animation and rendering components, kept in memory and seen by the host through Engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>Scaled seconds of the current frame; the fixed step inside FixedUpdate.</summary>
        public static float deltaTime { get; internal set; }
        /// <summary>Scaled seconds since the game started.</summary>
        public static float time { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27,
        Mouse0 = 323
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> releasedThisFrame = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> releasedNextFrame = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKey(KeyCode key) => held.Contains(key);

        /// <summary>True during the one frame after the key was let go.</summary>
        public static bool GetKeyUp(KeyCode key) => releasedThisFrame.Contains(key);

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0f;
    }

    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>(StringComparer.Ordinal);

        /// <summary>The stored int, or 0 for a key never stored.</summary>
        public static int GetInt(string key) => values.TryGetValue(key, out int v) ? v : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() => values.Clear();
    }

    public static class Application
    {
        public static int loadedLevel => Engine.loadedLevel;

        /// <summary>Builds the scene of that build index at the end of the frame.</summary>
        public static void LoadLevel(int index)
        {
            Engine.RequestScene(index);
        }

        public static void Quit()
        {
            Engine.quitRequested = true;
            Engine.Print("quit");
        }

        public static void OpenURL(string url)
        {
            Engine.Print("url: " + url);
        }
    }

    public static class Screen
    {
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Print("log: " + message);
        }
    }

    public static class RenderSettings
    {
        public static Material skybox { get; set; } = new Material();
    }

    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute()
        {
        }

        public SpaceAttribute(float height)
        {
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public Color color = Color.white;

        public Material()
        {
        }

        public Material(Material source)
        {
            color = source.color;
            floats = new Dictionary<string, float>(source.floats);
        }

        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out float v) ? v : 0f;
    }

    public class MeshRenderer : Behaviour
    {
        Material[] own = { new Material() };

        /// <summary>The renderer's first material: its own instance, the same one on every read.</summary>
        public Material material
        {
            get => own[0];
            set => own[0] = value;
        }

        /// <summary>A new array of the renderer's own material instances; setting it gives the renderer copies.</summary>
        public Material[] materials
        {
            get => (Material[])own.Clone();
            set => own = Array.ConvertAll(value, m => new Material(m));
        }

        internal override void CopyState()
        {
            own = Array.ConvertAll(own, m => new Material(m));
        }
    }

    public class Light : Behaviour
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }

    /// <summary>Plays nothing aloud: a played source counts as playing until it is stopped.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            if (enabled)
            {
                isPlaying = true;
            }
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Play();
        }
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;

        internal override void CopyState()
        {
            bools = new Dictionary<string, bool>(bools);
        }
    }

    public class Animation : Behaviour
    {
    }

    public struct AnimatorStateInfo
    {
    }

    public abstract class StateMachineBehaviour : Object
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }
    }

    public enum RigidbodyConstraints
    {
        None = 0,
        FreezeAll = 126
    }

    /// <summary>Holds its constraints; the game's scripts move their cars themselves.</summary>
    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
    }
}
