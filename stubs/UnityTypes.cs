// Stand-in for Unity's value types, static services and built-in components (UnityEngine), with
// only the members the game's scripts call. Nothing is drawn or heard: each component keeps what
// it was told, where a test can read it, and saved values live in memory.
using System;
using System.Collections.Generic;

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

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
            float distance = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
            if (distance <= maxDistanceDelta)
                return target;
            float part = maxDistanceDelta / distance;
            return new Vector3(current.x + dx * part, current.y + dy * part, current.z + dz * part);
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }
    }

    public static class Time
    {
        public static float deltaTime;

        public static float timeScale = 1;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // min <= r < max; with min above max, as StagEnemy asks, a value between the two.
        public static int Range(int min, int max)
        {
            return min + (int)(random.NextDouble() * (max - min));
        }
    }

    public static class Debug
    {
        internal static string last;

        // Writes on standard output; a message the same as the one before is collapsed, as the
        // console does.
        public static void Log(object message)
        {
            string text = "" + message;
            if (text != last)
                Console.WriteLine(last = text);
        }

        public static void LogError(object message)
        {
            Log("Error: " + message);
        }
    }

    public static class PlayerPrefs
    {
        internal static Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out object value) && value is int number ? number : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out object value) && value is string text ? text : "";
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }
    }

    public static class Application
    {
        public static int loadedLevel
        {
            get { return Engine.level; }
        }

        public static bool isLoadingLevel
        {
            get { return Engine.pending >= 0 || Engine.async != null; }
        }

        // Takes effect at the end of the frame, and drops an async load still pending.
        public static void LoadLevel(int index)
        {
            Engine.pending = index;
        }

        // Its progress climbs over a few frames to 1, then the scene loads.
        public static AsyncOperation LoadLevelAsync(int index)
        {
            return Engine.async = new AsyncOperation { level = index };
        }

        // There is no renderer: the capture asked for is logged.
        public static void CaptureScreenshot(string filename, int superSize)
        {
            Debug.Log("CaptureScreenshot " + filename + " at scale " + superSize);
        }
    }

    public class AsyncOperation
    {
        public float progress;

        internal int level;
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
    }

    public class CharacterController : Collider
    {
    }

    public class AudioClip : Object
    {
    }

    public class Texture2D : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1;
    }

    public class Animation : Behaviour
    {
        string playing;

        public bool Play(string animation)
        {
            playing = animation;
            return true;
        }

        public bool IsPlaying(string name)
        {
            return playing == name;
        }
    }

    public class GUITexture : Behaviour
    {
        public Texture2D texture;
    }

    public class GUIText : Behaviour
    {
    }
}
