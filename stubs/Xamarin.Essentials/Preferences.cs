// Stands in for Xamarin.Essentials.Preferences: the Get/Set of int and string values the app calls.
// Values are kept in one JSON file (key -> text) that survives restarts. Its path is the environment
// variable ATEST1_PREFS, else "atest1.prefs" in the current directory. The file is read on each Get
// and written on each Set, so a changed ATEST1_PREFS takes effect at once.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        static readonly object gate = new object();

        public static int Get(string key, int defaultValue)
        {
            string text = Get(key, (string)null);
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : defaultValue;
        }

        public static string Get(string key, string defaultValue)
        {
            lock (gate)
            {
                return Load().TryGetValue(key, out string value) ? value : defaultValue;
            }
        }

        public static void Set(string key, int value) =>
            Set(key, value.ToString(CultureInfo.InvariantCulture));

        public static void Set(string key, string value)
        {
            lock (gate)
            {
                var values = Load();
                if (value == null)
                    values.Remove(key);
                else
                    values[key] = value;
                string path = FilePath();
                string temp = path + ".tmp";
                File.WriteAllText(temp, JsonSerializer.Serialize(values, new JsonSerializerOptions { WriteIndented = true }));
                File.Move(temp, path, true);
            }
        }

        static string FilePath()
        {
            string path = Environment.GetEnvironmentVariable("ATEST1_PREFS");
            return string.IsNullOrEmpty(path) ? Path.Combine(Directory.GetCurrentDirectory(), "atest1.prefs") : path;
        }

        static Dictionary<string, string> Load()
        {
            string path = FilePath();
            if (!File.Exists(path))
                return new Dictionary<string, string>();
            string json = File.ReadAllText(path);
            if (string.IsNullOrWhiteSpace(json))
                return new Dictionary<string, string>();
            return JsonSerializer.Deserialize<Dictionary<string, string>>(json) ?? new Dictionary<string, string>();
        }
    }
}
