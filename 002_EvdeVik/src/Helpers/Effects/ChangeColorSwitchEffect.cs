/*
 * Recolours an Android SwitchCompat's track and thumb using three colours read from
 * ChangeColorSwitchRoutingEffect's attached properties on the element. OnAttached caches those
 * colours in fields, tints the track with a two-state list and filters the thumb for the current
 * checked state. It then subscribes to the Switch's Toggled event so the handler can recolour the
 * thumb on every change, and OnDetached unsubscribes. A white thumb colour makes the thumb follow
 * the track colours; any other thumb colour keeps the thumb fixed.
 */
using Android.Content.Res;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Graphics;
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;
using Microsoft.Maui.Platform;
using PlatformEffect = Microsoft.Maui.Controls.Platform.PlatformEffect;

namespace EvdeVik.Helpers.Effects
{
    public class ChangeColorSwitchEffect : PlatformEffect
    {
        /// <summary>
        /// Set only in OnAttached and read by the toggle handler, so later changes to the attached
        /// properties are not picked up while the effect stays attached.
        /// </summary>
        private Color _trueColor;
        private Color _falseColor;
        private Color _thumbColor;

        protected override void OnAttached()
        {
            // The same API level 16 check guards OnDetached, so the Toggled subscription and
            // unsubscription always happen under the same condition.
            if ((int)Android.OS.Build.VERSION.SdkInt >= 16)
            {
                _trueColor = (Color)Element.GetValue(ChangeColorSwitchRoutingEffect.TrueColorProperty);
                _falseColor = (Color)Element.GetValue(ChangeColorSwitchRoutingEffect.FalseColorProperty);
                _thumbColor = (Color)Element.GetValue(ChangeColorSwitchRoutingEffect.ThumbColorProperty);

                if (Control is SwitchCompat _nativeControl)
                {
                    // Android takes the first state set that matches, so checked maps to the true
                    // colour and unchecked to the false colour, both at half alpha; an opaque red
                    // track becomes 50% transparent red.
                    ColorStateList trackStates = new ColorStateList(new int[][]
                        {
                            new int[] { global::Android.Resource.Attribute.StateChecked }, //2 states
                            new int[] { -global::Android.Resource.Attribute.StateChecked }
                        },
                        new int[] {
                            _trueColor.WithAlpha(0.5f).ToPlatform(),
                            _falseColor.WithAlpha(0.5f).ToPlatform()
                        });
                    _nativeControl.TrackDrawable.SetTintList(trackStates);

                    // White acts as "no custom thumb": the thumb then takes the true or false
                    // colour that matches the current state.
                    if (_thumbColor == Colors.White)
                    {
                        if (_nativeControl.Checked)
                        {
                            // SrcIn keeps the thumb's shape and alpha but replaces its colour with
                            // the given one.
                            _nativeControl.ThumbDrawable.SetColorFilter(BlendModeColorFilterCompat.CreateBlendModeColorFilterCompat(_trueColor.ToPlatform(),
                                BlendModeCompat.SrcIn));
                        }
                        else
                        {
                            _nativeControl.ThumbDrawable.SetColorFilter(BlendModeColorFilterCompat.CreateBlendModeColorFilterCompat(_falseColor.ToPlatform(),
                                BlendModeCompat.SrcIn));
                        }
                    }
                    else
                    {
                        _nativeControl.ThumbDrawable.SetColorFilter(BlendModeColorFilterCompat.CreateBlendModeColorFilterCompat(_thumbColor.ToPlatform(),
                            BlendModeCompat.SrcIn));
                    }
                }

                if (Element is Switch _switch)
                    _switch.Toggled += SwitchEffect_Toggled;
            }
        }

        protected override void OnDetached()
        {
            if ((int)Android.OS.Build.VERSION.SdkInt >= 16)
            {
                ((Switch)Element).Toggled -= SwitchEffect_Toggled;
            }
        }

        /// <summary>
        /// Uses args.Value, the new toggle state, to pick the colour, repeating the choice made in
        /// OnAttached.
        /// </summary>
        private void SwitchEffect_Toggled(object sender, ToggledEventArgs args)
        {
            if (Control is SwitchCompat _nativeControl)
            {
                if (_thumbColor == Colors.White)
                {
                    if (args.Value)
                    {
                        _nativeControl.ThumbDrawable.SetColorFilter(BlendModeColorFilterCompat.CreateBlendModeColorFilterCompat(_trueColor.ToPlatform(),
                            BlendModeCompat.SrcIn));
                    }
                    else
                    {
                        _nativeControl.ThumbDrawable.SetColorFilter(BlendModeColorFilterCompat.CreateBlendModeColorFilterCompat(_falseColor.ToPlatform(),
                            BlendModeCompat.SrcIn));
                    }
                }
                else
                {
                    _nativeControl.ThumbDrawable.SetColorFilter(BlendModeColorFilterCompat.CreateBlendModeColorFilterCompat(_thumbColor.ToPlatform(),
                        BlendModeCompat.SrcIn));
                }
            }
        }
    }
}
