// The description of an enum value ([Description], else its name), as SettingsPage compares theme names.
using System.ComponentModel;
using System.Reflection;

namespace EvdeVik.Helpers;

public static class TypeExtensions
{
    public static string GetNamedDescription(this Enum value)
    {
        var field = value.GetType().GetField(value.ToString());
        return field?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();
    }
}
