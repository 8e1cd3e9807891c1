// Stand-in for what the Android host's handlers give the app on net10.0: the application's handler
// carries a MAUI context with the app's services (MAUI finds its animation manager there, for FadeTo,
// RotateTo and the like), and the platform's font sizes answer Device.GetNamedSize.
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace MauiHost;

public static partial class Platform
{
    /// <summary>Gives the created App the handler the Android host would; call before its window is made.</summary>
    public static void Attach(Application app, IServiceProvider services)
    {
        if (((IElement)app).Handler == null)
            ((IElement)app).Handler = new HostApplicationHandler(new MauiContext(services));
#pragma warning disable CS0612, CS0618
        DependencyService.Register<IFontNamedSizeService, AndroidFontSizes>();
#pragma warning restore CS0612, CS0618
    }

    private sealed class HostApplicationHandler(IMauiContext context) : IElementHandler
    {
        public object? PlatformView => null;
        public IElement? VirtualView { get; private set; }
        public IMauiContext? MauiContext => context;
        public void DisconnectHandler() { }
        public void Invoke(string command, object? args = null) { }
        public void SetMauiContext(IMauiContext mauiContext) { }
        public void SetVirtualView(IElement view) => VirtualView = view;
        public void UpdateValue(string property) { }
    }

#pragma warning disable CS0612, CS0618
    /// <summary>Android's text sizes for the named sizes, in device-independent units.</summary>
    private sealed class AndroidFontSizes : IFontNamedSizeService
    {
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10,
            NamedSize.Small => 14,
            NamedSize.Medium => 17,
            NamedSize.Large => 22,
            NamedSize.Body => 16,
            NamedSize.Caption => 12,
            NamedSize.Header => 96,
            NamedSize.Subtitle => 16,
            NamedSize.Title => 24,
            _ => 14,
        };
    }
#pragma warning restore CS0612, CS0618
}
