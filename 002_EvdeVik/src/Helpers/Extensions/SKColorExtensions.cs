/*
 * Converts a MAUI Color with 0 to 1 channels into SKColor bytes, scaling its alpha by a factor,
 * e.g. 1 × 0.5 gives 127.
 */
using Microsoft.Maui.Graphics;
using SkiaSharp;

namespace EvdeVik.Helpers.Extensions;

public static class SKColorExtensions
{
    public static SKColor ToSKColor(this Color target, float alpha = 1f)
    {
        byte red = (byte)(target.Red * 255);
        byte green = (byte)(target.Green * 255);
        byte blue = (byte)(target.Blue * 255);
        byte newAlpha = (byte)(target.Alpha * 255 * alpha);
        return new SKColor(red, green, blue, newAlpha);
    }
}
