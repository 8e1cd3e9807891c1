/*
 * Android handler that hooks the native edit text's key events and forwards delete key presses to
 * a DetectBackPressEntry.
 */
using Android.Views;
using Microsoft.Maui.Handlers;

namespace EvdeVik.Helpers.CustomControls
{
    public class DetectBackPressEntryHandler : EntryHandler
    {
        public DetectBackPressEntryHandler() : base(null)
        {

        }

        protected override void ConnectHandler(AndroidX.AppCompat.Widget.AppCompatEditText platformView)
        {
            base.ConnectHandler(platformView);

            platformView.KeyPress += (s, e) =>
            {
                var virtualViewHandle = this.VirtualView as DetectBackPressEntry;

                // Every key starts unhandled, so the native edit text still processes ordinary
                // typing.
                e.Handled = false;

                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Del) //This is a hack to get around the weird behaviour of the 'delete' button not registering a keypress
                {
                    virtualViewHandle?.OnBackPressed();
                    // Only key-down counts, so each press raises the event once, and leaving it
                    // unhandled lets the native view process the delete.
                    e.Handled = false;
                }
            };
        }
    }
}
