// Stand-in for Unity (UnityEngine): the values, statics and components the scripts use, written
// from their calls. No physics, rendering or audio.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 forward => new Vector3(0, 0, 1);

        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);

        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color Lerp(Color from, Color to, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t,
                             from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
        }
    }

    public static class Mathf
    {
        public static float PingPong(float t, float length)
        {
            float r = t - MathF.Floor(t / (2 * length)) * 2 * length;
            return length - MathF.Abs(r - length);
        }
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();

        /// <summary>Both ends can come out.</summary>
        public static float Range(float min, float max) => min + (max - min) * rng.Next(0x1000001) / 0x1000000f;

        /// <summary>max is left out.</summary>
        public static int Range(int min, int max) => rng.Next(min, max);
    }

    public static class Time
    {
        public static float timeScale = 1f;
        /// <summary>Both scaled by timeScale; set by Engine.Frame.</summary>
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Input
    {
        /// <summary>In pixels of a 1080 by 1920 screen; the host sets it.</summary>
        public static Vector3 mousePosition;
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key) => prefs.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static float GetFloat(string key) => prefs.TryGetValue(key, out var v) && v is float f ? f : 0;
        public static string GetString(string key) => prefs.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static void SetFloat(string key, float value) => prefs[key] = value;
        public static void SetString(string key, string value) => prefs[key] = value;
        public static void DeleteAll() => prefs.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public static class Application
    {
        /// <summary>No browser here: says what it would open.</summary>
        public static void OpenURL(string url) => Console.WriteLine("Open URL: " + url);
    }

    /// <summary>A blank placeholder.</summary>
    public class Sprite : Object
    {
        public Sprite(string name) => this.name = name;
    }

    public class SpriteRenderer : Component { public Sprite sprite; }
    public class AudioSource : Component { public float volume = 1; }
    /// <summary>
    /// Setting rotation here moves nothing, whereas in Unity the body turns, and after the physics
    /// step its transform turns too.
    /// </summary>
    public class Rigidbody2D : Component { public float rotation; }
    public class Collider2D : Component { }

    public class Camera : Component
    {
        public Color backgroundColor;

        /// <summary>The active camera tagged "MainCamera".</summary>
        public static Camera main => Engine.scene.Where(g => g.active && g.tag == "MainCamera")
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        /// <summary>A 1080 by 1920 pixel screen, 100 pixels a unit, its centre on the camera's position.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 p) =>
            transform.position + new Vector3((p.x - 540) / 100, (p.y - 960) / 100, p.z);
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Text : Component { public string text = ""; }
    /// <summary>
    /// This stub keeps any value, unlike Unity's Slider, which clamps value to its minValue to
    /// maxValue range and raises onValueChanged.
    /// </summary>
    public class Slider : Component { public float value; }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public int buildIndex; }

    public static class SceneManager
    {
        static int active;

        /// <summary>Ends the current scene, whose objects are gone; the host builds the next one's.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            // This stub empties the scene at once. Unity finishes a LoadScene only in the next
            // frame.
            Engine.scene.Clear();
            active = sceneBuildIndex;
        }

        public static Scene GetActiveScene() => new Scene { buildIndex = active };
    }
}
