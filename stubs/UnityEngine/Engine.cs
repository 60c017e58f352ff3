// Stand-in for the Unity engine's services that the game's scripts call; the engine is not rebuilt.
// What a player would see is printed to standard output.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine.SceneManagement { }

namespace UnityEngine.UI { }

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        Android,
        LinuxPlayer,
    }

    public enum KeyCode
    {
        Escape,
    }

    public static class Application
    {
        // This stand-in plays an Android player.
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;

        public static event Action quitting;

        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            quitting?.Invoke();
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogError(object message) => Console.WriteLine(message);
    }

    public static class Time
    {
        public static float deltaTime => 0.02f;
    }

    public static class Input
    {
        // No key is ever down here.
        public static bool GetKeyDown(KeyCode key) => false;
    }

    /// <summary>
    /// Values are kept as key=value lines in the UTF-8 file that PLAYERPREFS names, else
    /// PlayerPrefs.txt in the working directory, so they carry over to the next launch.
    /// </summary>
    public static class PlayerPrefs
    {
        static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.txt";

        static Dictionary<string, int> Load()
        {
            var values = new Dictionary<string, int>();
            if (File.Exists(FilePath))
                foreach (var line in File.ReadAllLines(FilePath))
                {
                    var pair = line.Split('=', 2);
                    if (pair.Length == 2)
                        values[pair[0]] = int.Parse(pair[1]);
                }
            return values;
        }

        public static int GetInt(string key, int defaultValue = 0) =>
            Load().TryGetValue(key, out var value) ? value : defaultValue;

        public static void SetInt(string key, int value)
        {
            var values = Load();
            values[key] = value;
            var lines = new List<string>();
            foreach (var pair in values)
                lines.Add(pair.Key + "=" + pair.Value);
            File.WriteAllLines(FilePath, lines);
            Console.WriteLine("PlayerPrefs " + key + "=" + value);
        }
    }
}
