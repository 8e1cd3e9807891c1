/*
 * Android safe-area insets effect whose attach and detach steps do nothing, so the element stays
 * unchanged.
 */
using PlatformEffect = Microsoft.Maui.Controls.Platform.PlatformEffect;

namespace EvdeVik.Helpers.Effects
{
    public class SafeAreaInsetsEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
        }

        protected override void OnDetached()
        {
        }
    }
}
