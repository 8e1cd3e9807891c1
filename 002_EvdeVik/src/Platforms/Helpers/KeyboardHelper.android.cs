/*
 * Hides the Android soft keyboard for the view that has focus in the current activity, then clears
 * focus from its window.
 */
#if ANDROID
using Android.App;
using Android.Content;
using Android.Views.InputMethods;
using global::Android.OS;
#endif
using Microsoft.Maui.ApplicationModel;

namespace EvdeVik.Platforms.Helpers;

public static class KeyboardHelper
{
    public static void HideKeyboard()
    {
#if ANDROID
        var context = Platform.AppContext;
        var inputMethodManager = context.GetSystemService(Context.InputMethodService) as InputMethodManager;

        if (inputMethodManager is not null)
        {
            var activity = Platform.CurrentActivity;
            // When no view has focus the token is null, and the focus-clearing step below still
            // runs.
            IBinder token = activity.CurrentFocus?.WindowToken;
            inputMethodManager.HideSoftInputFromWindow(token, HideSoftInputFlags.None);

            activity.Window.DecorView.ClearFocus();
        }
#endif
    }
}
