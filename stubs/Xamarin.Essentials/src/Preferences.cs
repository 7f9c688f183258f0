// Stands in for Xamarin.Essentials.Preferences (package Xamarin.Essentials 1.8.1): values kept in preferences.json in FileSystem.AppDataDirectory.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        private static readonly object Gate = new object();

        public static string Get(string key, string defaultValue)
        {
            lock (Gate)
            {
                return Load().TryGetValue(key, out var value) ? value : defaultValue;
            }
        }

        public static double Get(string key, double defaultValue)
        {
            var value = Get(key, (string)null);
            return value == null ? defaultValue : double.Parse(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A null value removes the key, as on the phone.
        /// </summary>
        public static void Set(string key, string value)
        {
            lock (Gate)
            {
                var values = Load();
                if (value == null)
                {
                    values.Remove(key);
                }
                else
                {
                    values[key] = value;
                }

                File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
            }
        }

        public static void Set(string key, double value)
        {
            Set(key, value.ToString("R", CultureInfo.InvariantCulture));
        }

        private static string FilePath => Path.Combine(FileSystem.AppDataDirectory, "preferences.json");

        /// <summary>
        /// Each Get reads and each Set rewrites the whole file, where Essentials keeps values in
        /// the platform's store, such as Android's shared preferences.
        /// </summary>
        private static Dictionary<string, string> Load()
        {
            return File.Exists(FilePath)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
                : new Dictionary<string, string>();
        }
    }
}
