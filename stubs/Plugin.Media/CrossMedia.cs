// Stand-in for Plugin.Media on net10.0: CrossMedia.Current with no camera or gallery behind it.
// Taking a photo writes a small blank (white) JPEG into a temp folder and returns it; picking
// photos returns one such file. Not the package's code.
using Plugin.Media.Abstractions;
using SkiaSharp;

namespace Plugin.Media;

public static class CrossMedia
{
    public static IMedia Current { get; } = new BlankMedia();

    private sealed class BlankMedia : IMedia
    {
        private const int Width = 64;
        private const int Height = 48;

        public bool IsTakePhotoSupported => true;

        public bool IsPickPhotoSupported => true;

        public Task<bool> Initialize() => Task.FromResult(true);

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) =>
            Task.FromResult(WriteBlankPhoto(options?.CompressionQuality ?? 100));

        public Task<List<MediaFile>> PickPhotosAsync(PickMediaOptions options = null, MultiPickerOptions pickerOptions = null) =>
            Task.FromResult(new List<MediaFile> { WriteBlankPhoto(options?.CompressionQuality ?? 100) });

        private static MediaFile WriteBlankPhoto(int quality)
        {
            var folder = Path.Combine(Path.GetTempPath(), "Plugin.Media");
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, $"IMG_{DateTime.Now:yyyyMMdd_HHmmss}_{Guid.NewGuid():N}.jpg");

            using var bitmap = new SKBitmap(Width, Height);
            bitmap.Erase(SKColors.White);
            using var data = bitmap.Encode(SKEncodedImageFormat.Jpeg, Math.Clamp(quality, 0, 100));
            using (var file = File.Create(path))
            {
                data.SaveTo(file);
            }

            return new MediaFile(path);
        }
    }
}
