/*
 * MAUI entry contract extended with a callback for a back-button press.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace EvdeVik.Helpers.CustomControls
{
    public interface IDetectBackPressEntry : IEntry
    {
        void OnBackPressed();
    }
}
