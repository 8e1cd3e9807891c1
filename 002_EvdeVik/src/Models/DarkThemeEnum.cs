// Named dark themes that SettingsPage compares with the previously chosen theme.
using System.ComponentModel;

namespace EvdeVik.Models;

public enum DarkThemeEnum
{
    [Description("PoisonDark")]
    PoisonDark,
}
