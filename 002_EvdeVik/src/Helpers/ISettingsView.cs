// A settings cell whose background SettingsPage highlights when it is tapped.
namespace EvdeVik.Helpers;

public interface ISettingsView
{
    Color BackgroundColor { get; set; }
}
