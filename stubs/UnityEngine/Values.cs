// Stand-in for the Unity engine's value types and static services, not the engine itself: Vector3,
// Quaternion (kept as Euler angles), Color, Time, PlayerPrefs (a key=value file in the working
// directory), Application, Debug and WaitForSeconds, as the scripts call them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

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

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0, 1);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
    }

    public struct Quaternion
    {
        /// <summary>
        /// Angles are never wrapped: adding 20 to 350 keeps 370, where Unity's eulerAngles reads
        /// back as 10.
        /// </summary>
        public Vector3 eulerAngles;

        public override string ToString() => eulerAngles.ToString();
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color black => new Color(0, 0, 0);
        public static Color blue => new Color(0, 0, 1);
        public static Color green => new Color(0, 1, 0);
        public static Color white => new Color(1, 1, 1);
        public static Color yellow => new Color(1, 0.92f, 0.016f);
        public static Color red => new Color(1, 0, 0);

        public override string ToString() => FormattableString.Invariant($"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})");
    }

    public static class Time
    {
        public static float timeScale = 1;

        public static float deltaTime => Engine.frame * timeScale;
    }

    public static class PlayerPrefs
    {
        const string file = "playerprefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= File.Exists(file)
            ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var value) ? value : defaultValue;

        public static void SetInt(string key, int value)
        {
            if (Values.TryGetValue(key, out var old) && old == value) return;
            values[key] = value;
            // Each change is written to the file at once; Unity keeps changes in memory until
            // PlayerPrefs.Save or a normal quit.
            Save();
            Engine.Say("PlayerPrefs " + key + " = " + value);
        }

        public static void DeleteAll()
        {
            values = new Dictionary<string, int>();
            Save();
        }

        static void Save() => File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
    }

    public static class Application
    {
        public static int loadedLevel => Engine.sceneIndex;

        public static void LoadLevel(int index) => Engine.Load(index);

        /// <summary>
        /// Nothing is opened and the address is only printed, unlike Unity, which opens it in the
        /// browser.
        /// </summary>
        public static void OpenURL(string url) => Engine.Say("open " + url);

        public static void Quit()
        {
            Engine.quit = true;
            Engine.Say("quit");
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);

        public static void LogError(object message) => Console.Error.WriteLine("error: " + message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
