/*
 * Markup extension that turns its Source string into an image read from a resource embedded in
 * this class's assembly.
 */
using System.Reflection;

namespace EvdeVik.Helpers.CustomControls
{
    [ContentProperty(nameof(Source))]
    public class ImageResourceExtension : IMarkupExtension
    {
        public string Source { get; set; }

        public object? ProvideValue(IServiceProvider serviceProvider)
        {
            // With no Source set, the markup gets null instead of an image.
            if (Source == null)
            {
                return null;
            }

            return ImageSource.FromResource(Source, typeof(ImageResourceExtension).GetTypeInfo().Assembly);
        }
    }
}
