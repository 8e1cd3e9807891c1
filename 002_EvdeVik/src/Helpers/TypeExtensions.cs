// The description of an enum value ([Description], else its name), as SettingsPage compares theme names.
// In namespace EvdeVik so that it wins over System.Reflection.TypeExtensions, which SettingsPage also imports.
using System.ComponentModel;
using System.Reflection;

namespace EvdeVik;

public static class TypeExtensions
{
    public static string GetNamedDescription(this Enum value)
    {
        var field = value.GetType().GetField(value.ToString());
        return field?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();
    }
}
