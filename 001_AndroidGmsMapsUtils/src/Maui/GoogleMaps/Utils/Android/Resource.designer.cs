namespace Maui.GoogleMaps.Utils.Android
{
    public class Resource : _Microsoft.Android.Resource.Designer.Resource
    {
    }
}
