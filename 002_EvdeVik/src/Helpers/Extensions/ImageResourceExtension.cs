/*
 * XAML markup extension that turns its Source, the content property, into an image loaded from an
 * embedded resource in this assembly; a null Source gives null.
 */
using System.Reflection;

namespace EvdeVik.Helpers.Extensions;

[ContentProperty(nameof(Source))]
public class ImageResourceExtension : IMarkupExtension
{
    public string Source { get; set; }

    public object ProvideValue(IServiceProvider serviceProvider)
    {
        if (Source == null)
            return null;

        return ImageSource.FromResource(Source, typeof(ImageResourceExtension).GetTypeInfo().Assembly);
    }
}
