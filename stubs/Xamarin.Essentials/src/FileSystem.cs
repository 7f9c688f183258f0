// Stands in for Xamarin.Essentials.FileSystem (package Xamarin.Essentials 1.8.1, whose netstandard build throws here): the app's data folder on this machine.
using System;
using System.IO;
using System.Reflection;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        /// <summary>
        /// The folder named by GARNODOR_APPDATA, else a folder named after the entry assembly under
        /// the user's local application data. It is created when missing.
        /// </summary>
        public static string AppDataDirectory
        {
            get
            {
                var path = Environment.GetEnvironmentVariable("GARNODOR_APPDATA");
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
                        Assembly.GetEntryAssembly()?.GetName().Name ?? "app");
                }

                Directory.CreateDirectory(path);
                return path;
            }
        }
    }
}
