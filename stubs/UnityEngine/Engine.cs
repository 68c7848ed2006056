// Stand-in for the Unity engine, not Unity's code: input, time, screen, levels, saved settings
// and the components with plain state that the game's scripts use. The device and the clock are
// the host's: it sets the public state marked "host" below.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { B, Escape, J, L, M, Space }

    public enum TouchPhase { Began, Moved }

    public enum WrapMode { Once = 1 }

    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    /// <summary>The device: reads what the host set for this frame.</summary>
    public static class Input
    {
        /// <summary>Host: keys pressed this frame; a frame clears them.</summary>
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        /// <summary>Host: keys held down.</summary>
        public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
        /// <summary>Host: axis values by name.</summary>
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        /// <summary>Host: fingers on the screen.</summary>
        public static readonly List<Touch> touches = new List<Touch>();

        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
        public static bool GetKey(KeyCode key) => keysHeld.Contains(key);
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;
        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];
    }

    public static class Time
    {
        /// <summary>Host: seconds the frame took.</summary>
        public static float deltaTime { get; set; }
    }

    public static class Screen
    {
        /// <summary>Host: screen size in pixels.</summary>
        public static int width { get; set; }
        public static int height { get; set; }
    }

    public static class Application
    {
        public static int loadedLevel { get; private set; }
        public static int targetFrameRate;
        public static event Action quitting;

        /// <summary>Unloads the scene (all but what DontDestroyOnLoad kept) and makes level n the loaded one.</summary>
        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            GameObject.scene.RemoveAll(go => !Root(go).kept);
        }

        private static GameObject Root(GameObject go)
        {
            Transform t = go.transform;
            while (t.parent != null)
            {
                t = t.parent;
            }
            return t.gameObject;
        }

        public static AsyncOperation LoadLevelAsync(int index) => new AsyncOperation(index);

        public static void Quit() => quitting?.Invoke();

        internal static void Reset()
        {
            loadedLevel = 0;
            quitting = null;
        }
    }

    /// <summary>A level load: there is nothing to load, so it waits at 0.9 until activation is allowed.</summary>
    public class AsyncOperation
    {
        private readonly int level;
        private bool activation = true;

        internal AsyncOperation(int level)
        {
            this.level = level;
        }

        public bool isDone { get; private set; }
        public float progress => isDone ? 1f : 0.9f;

        public bool allowSceneActivation
        {
            get => activation;
            set
            {
                activation = value;
                if (value && !isDone)
                {
                    isDone = true;
                    Application.LoadLevel(level);
                }
            }
        }
    }

    /// <summary>Saved settings, in memory and typed: a key read with the other type's getter, or missing, reads 0.</summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static float GetFloat(string key) => values.TryGetValue(key, out object v) && v is float f ? f : 0;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() => values.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds)
        {
        }
    }

    public class Collider : Component
    {
    }

    public class CharacterController : Collider
    {
        public float height = 2;

        /// <summary>Adds the motion to the position; there is no collision.</summary>
        public void Move(Vector3 motion)
        {
            transform.position = transform.position + motion;
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;

        public void Play() => isPlaying = true;
    }

    public class Animation : Behaviour
    {
        public bool isPlaying;
        public WrapMode wrapMode;

        public bool Play() => isPlaying = true;
    }

    public class Camera : Behaviour
    {
        public Rect rect = new Rect(0, 0, 1, 1);
        public float orthographicSize = 5;

        /// <summary>The camera tagged "MainCamera".</summary>
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        /// <summary>Orthographic: the camera's position is the screen's centre, orthographicSize half its height.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 offset = position - transform.position;
            float pixels = Screen.height / (2 * orthographicSize);
            return new Vector3(Screen.width / 2f + offset.x * pixels, Screen.height / 2f + offset.y * pixels, offset.z);
        }
    }

    public class Mesh : Object
    {
    }

    public class SkinnedMeshRenderer : Component
    {
        public Mesh sharedMesh;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type type)
        {
        }
    }
}

namespace UnityEngine.UI
{
    // Only named by the scripts' using lines.
    internal static class Namespace
    {
    }
}

namespace UnityEngine.SceneManagement
{
    // Only named by the scripts' using lines.
    internal static class Namespace
    {
    }
}
