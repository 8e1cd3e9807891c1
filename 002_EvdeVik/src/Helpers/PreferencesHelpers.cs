// The theme the user chose last (kept in preferences as SelectedThemeIndex), by name, as SettingsPage checks it.
namespace EvdeVik.Helpers;

public static class PreferencesHelpers
{
    static readonly string[] ThemeNames = { "System", "Dark", "Light" };

    public static string GetPreviouslyChosenTheme()
    {
        var index = Preferences.Get("SelectedThemeIndex", 0);
        return index >= 0 && index < ThemeNames.Length ? ThemeNames[index] : ThemeNames[0];
    }
}
