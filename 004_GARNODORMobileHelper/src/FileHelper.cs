/*
 * Reads a text resource embedded in the given assembly and returns its whole content decoded as
 * UTF-8.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.Helper
{

    public class FileHelper
    {
        public static async Task<string> ReadAsString(string filename, string subFolder, Assembly assembly)
        {
            var assemblyName = assembly.GetName().Name;
            // Names join parts with dots: assembly App, subfolder Data and file a.json give
            // App.Data.a.json, and a null or empty subfolder is left out.
            var resourceName = string.IsNullOrEmpty(subFolder)
                ? assemblyName + "."+ filename
                : assemblyName + "." + subFolder + "." + filename;

            using Stream stream = assembly.GetManifestResourceStream(resourceName);
            using StreamReader reader = new StreamReader(stream, Encoding.UTF8);
            return await reader.ReadToEndAsync();
        }

    }
}
