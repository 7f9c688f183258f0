// Stand-in for Plugin.Media's MediaFile: a taken picture's file and a way to read it.
using System;
using System.IO;

namespace Plugin.Media.Abstractions
{
    public sealed class MediaFile : IDisposable
    {
        private Func<Stream> streamGetter;

        private bool isDisposed;

        /// <summary>
        /// Unlike Plugin.Media's MediaFile, no album path is kept here.
        /// </summary>
        public MediaFile(string path, Func<Stream> streamGetter)
        {
            Path = path;
            this.streamGetter = streamGetter;
        }

        public string Path { get; }

        public Stream GetStream()
        {
            if (isDisposed)
            {
                throw new ObjectDisposedException(null);
            }

            return streamGetter();
        }

        public void Dispose()
        {
            isDisposed = true;
            streamGetter = null;
        }
    }
}
