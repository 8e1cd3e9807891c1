/*
 * Hides or shows the element with a 300 ms turn around its Y axis, pivoting on its right edge,
 * depending on SetVisible.
 */
using Microsoft.Maui.Controls.Shapes;

namespace EvdeVik.Helpers.Effects
{
    public class FabAnimationTriggerAction : TriggerAction<VisualElement>
    {
        public bool SetVisible { get; set; }

        protected override async void Invoke(VisualElement sender)
        {
            if (!SetVisible)
            {
                sender.AnchorX = 1;
                await sender.RotateYTo(-90, 300, Easing.CubicIn);
                sender.IsVisible = false;
            }
            else
            {
                // Showing runs only when the element is hidden; it starts edge-on at -90 and turns
                // back to 0.
                if (!sender.IsVisible)
                {
                    sender.AnchorX = 1;
                    sender.RotationY = -90;
                    sender.IsVisible = true;
                    await sender.RotateYTo(0, 300, Easing.CubicOut);
                }
            }
        }
    }
}
