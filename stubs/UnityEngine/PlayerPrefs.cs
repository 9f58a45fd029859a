// Stand-in for the Unity engine (PlayerPrefs): the saved values are KEY=VALUE lines in
// playerprefs.txt in the working folder; a missing file or key gives the default.
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        public const string file = "playerprefs.txt";

        public static int GetInt(string key, int defaultValue) =>
            int.TryParse(read(key), out int value) ? value : defaultValue;

        public static string GetString(string key, string defaultValue) => read(key) ?? defaultValue;

        static string read(string key)
        {
            if (!File.Exists(file)) return null;
            foreach (var line in File.ReadAllLines(file))
            {
                int at = line.IndexOf('=');
                if (at > 0 && line.Substring(0, at).Trim() == key) return line.Substring(at + 1).Trim();
            }
            return null;
        }
    }
}
