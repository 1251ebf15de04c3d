// Stand-in for the Unity engine: the screen (a landscape phone screen), device facts, movies and random numbers
using System;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class SystemInfo
    {
        // The same on every run on this machine: made from the machine's name.
        public static string deviceUniqueIdentifier
        {
            get { return BitConverter.ToString(MD5.HashData(Encoding.UTF8.GetBytes("rot-device:" + Environment.MachineName))).Replace("-", "").ToLowerInvariant(); }
        }
    }

    public static class Handheld
    {
        // No movie plays here; the call is logged and returns at once.
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
        {
            Debug.Log("Handheld.PlayFullScreenMovie " + path);
            return true;
        }
    }

    public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();
        // Excludes max, as the engine's integer form does.
        public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
    }
}
