// Stand-in for the game engine's PlayerPrefs (not the engine): ints and strings kept in a file in
// Application.persistentDataPath, written on each change.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        class Store
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        static Store store;
        static string loadedFrom;

        static Store Prefs
        {
            get
            {
                string file = Path.Combine(Application.persistentDataPath, "playerprefs.json");
                if (file != loadedFrom)
                {
                    store = File.Exists(file) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(file)) : new Store();
                    loadedFrom = file;
                }
                return store;
            }
        }

        static void Save() => File.WriteAllText(loadedFrom, JsonSerializer.Serialize(store));

        public static int GetInt(string key, int defaultValue = 0) => Prefs.ints.TryGetValue(key, out int value) ? value : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Prefs.strings.TryGetValue(key, out string value) ? value : defaultValue;
        public static bool HasKey(string key) => Prefs.ints.ContainsKey(key) || Prefs.strings.ContainsKey(key);

        public static void SetInt(string key, int value)
        {
            // An int and a string can be kept under the same key here, whereas Unity keeps one
            // value per key and a later Set replaces it.
            Prefs.ints[key] = value;
            Save();
        }

        public static void SetString(string key, string value)
        {
            Prefs.strings[key] = value;
            Save();
        }

        public static void DeleteKey(string key)
        {
            Prefs.ints.Remove(key);
            Prefs.strings.Remove(key);
            Save();
        }
    }
}
