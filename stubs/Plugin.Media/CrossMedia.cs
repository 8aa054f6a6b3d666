// Stand-in for the phone's camera (the Xam.Plugin.Media package is not served here): only what
// DetalleIncidenciaViewModel calls. The camera exists only when the environment variable
// CAMERA_PHOTO names a picture file, and every photo it takes is that file.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static Media Current { get; } = new Media();
    }

    public class Media
    {
        static string Foto => Environment.GetEnvironmentVariable("CAMERA_PHOTO");

        public bool IsCameraAvailable => !string.IsNullOrEmpty(Foto) && File.Exists(Foto);

        public bool IsTakePhotoSupported => true;

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
        {
            return Task.FromResult(IsCameraAvailable ? new MediaFile(Foto) : null);
        }
    }
}

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize { Full, MaxWidthHeight }

    public enum CameraDevice { Rear, Front }

    public class StoreCameraMediaOptions
    {
        public string Directory { get; set; }
        public bool SaveToAlbum { get; set; }
        public int CompressionQuality { get; set; }
        public int CustomPhotoSize { get; set; }
        public PhotoSize PhotoSize { get; set; }
        public int MaxWidthHeight { get; set; }
        public CameraDevice DefaultCamera { get; set; }
    }

    public class MediaFile
    {
        readonly string path;

        public MediaFile(string path) { this.path = path; }

        public Stream GetStream() => File.OpenRead(path);
    }
}
