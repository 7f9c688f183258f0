// Stands in for Xamarin.Essentials.Launcher, OpenFileRequest, ReadOnlyFile and PhoneDialer (package Xamarin.Essentials 1.8.1): prints what the phone would open.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        /// <summary>
        /// Only prints; Essentials hands the URI or file to another app.
        /// </summary>
        public static Task OpenAsync(Uri uri)
        {
            Console.WriteLine($"[launcher] would open {uri}");
            return Task.CompletedTask;
        }

        public static Task OpenAsync(OpenFileRequest request)
        {
            Console.WriteLine($"[launcher] would open file {request.File?.FullPath}");
            return Task.CompletedTask;
        }
    }

    public class OpenFileRequest
    {
        public string Title { get; set; }

        public ReadOnlyFile File { get; set; }
    }

    public class ReadOnlyFile
    {
        public ReadOnlyFile(string fullPath)
        {
            FullPath = fullPath;
        }

        public string FullPath { get; }
    }

    public static class PhoneDialer
    {
        /// <summary>
        /// Prints instead of opening the dialer.
        /// </summary>
        public static void Open(string number)
        {
            Console.WriteLine($"[phone dialer] would call {number}");
        }
    }
}
