// Corner radius of a settings section: SettingsPage rounds its sections; the value is kept on the section.
using AiForms.Settings;

namespace EvdeVik.Helpers;

public static class FormsHelpers
{
    public static readonly BindableProperty SectionCornerRadiusProperty =
        BindableProperty.CreateAttached("SectionCornerRadius", typeof(int), typeof(FormsHelpers), 0);

    public static void SetSectionCorners(Section section, int radius) => section.SetValue(SectionCornerRadiusProperty, radius);
}
