// Stand-in for Plugin.Media on net10.0: the options, results and errors of IMedia. Not the package's code.
namespace Plugin.Media.Abstractions;

public interface IMedia
{
    bool IsTakePhotoSupported { get; }

    bool IsPickPhotoSupported { get; }

    Task<bool> Initialize();

    Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);

    Task<List<MediaFile>> PickPhotosAsync(PickMediaOptions options = null, MultiPickerOptions pickerOptions = null);
}

public enum PhotoSize
{
    Full,
    Small,
    MaxWidthHeight
}

public enum MediaPickerModalPresentationStyle
{
    FullScreen,
    OverFullScreen
}

public enum MultiPickerBarStyle
{
    Default
}

public class StoreCameraMediaOptions
{
    public int CompressionQuality { get; set; } = 100;

    public PhotoSize PhotoSize { get; set; }

    public int? MaxWidthHeight { get; set; }
}

public class PickMediaOptions
{
    public int CompressionQuality { get; set; } = 100;

    public PhotoSize PhotoSize { get; set; }

    public MediaPickerModalPresentationStyle ModalPresentationStyle { get; set; }

    public int? MaxWidthHeight { get; set; }
}

public class MultiPickerOptions
{
    public MultiPickerBarStyle BarStyle { get; set; }

    public int MaximumImagesCount { get; set; } = 10;
}

/// <summary>
/// Unlike Plugin.Media's MediaFile, which takes a stream getter and is IDisposable, this one takes
/// only a path.
/// </summary>
public class MediaFile
{
    public MediaFile(string path)
    {
        Path = path;
    }

    public string Path { get; }

    // A new read stream on the file each call; the caller disposes it.
    public Stream GetStream() => File.OpenRead(Path);
}

public class MediaPermissionException : Exception
{
    public MediaPermissionException(string message = "Permission was not granted.") : base(message)
    {
    }
}
