// Stand-in for Plugin.Media's camera: "taking" a photo writes a small JPEG picture drawn with SkiaSharp
// to a file under the temporary folder and hands that file back.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;
using SkiaSharp;

namespace Plugin.Media
{
    internal class MediaImplementation : IMedia
    {
        /// <summary>
        /// Fixed true; in Plugin.Media this depends on the device's camera.
        /// </summary>
        public bool IsCameraAvailable => true;

        public bool IsTakePhotoSupported => true;

        public Task<bool> Initialize()
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Options are ignored: the picture is always 320 x 240 and never saved to an album, while
        /// Plugin.Media opens the camera and honours them.
        /// </summary>
        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
        {
            string directory = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Pictures");
            Directory.CreateDirectory(directory);
            string path = System.IO.Path.Combine(directory, $"IMG_{DateTime.Now:yyyyMMdd_HHmmss_fff}.jpg");

            // PhotoSize.Small: a quarter of a 1280 x 960 picture.
            var info = new SKImageInfo(320, 240);
            using (SKSurface surface = SKSurface.Create(info))
            {
                SKCanvas canvas = surface.Canvas;
                using (var paint = new SKPaint { IsAntialias = true })
                {
                    paint.Shader = SKShader.CreateLinearGradient(
                        new SKPoint(0, 0), new SKPoint(0, info.Height),
                        new[] { new SKColor(0x87, 0xCE, 0xEB), new SKColor(0x4F, 0x7F, 0x3F) },
                        SKShaderTileMode.Clamp);
                    canvas.DrawRect(new SKRect(0, 0, info.Width, info.Height), paint);
                    paint.Shader = null;
                    paint.Color = new SKColor(0x30, 0x30, 0x30);
                    canvas.DrawRoundRect(new SKRect(80, 120, 240, 190), 20, 20, paint);
                }

                using (SKImage image = surface.Snapshot())
                using (SKData data = image.Encode(SKEncodedImageFormat.Jpeg, 80))
                using (FileStream file = File.Create(path))
                {
                    data.SaveTo(file);
                }
            }

            Console.WriteLine($"[Media] Photo taken: {path}");
            return Task.FromResult(new MediaFile(path, () => File.OpenRead(path)));
        }
    }
}
