using System;
using System.Drawing;

/// <summary>
/// Moves a colour toward white or black by a factor around 1: Lighten with 1.1 goes a tenth of
/// the way to white, with 0.9 a tenth of the way to black; 0 gives black, 2 white and 1 the colour
/// itself. Darken(c, f) is Lighten(c, 2 - f). Alpha is kept, and a colour no channel of which
/// changes is returned as it came, so that == tells the caller the bound was reached.
/// </summary>
public static class ColorMath
{
    public static Color Lighten(Color color, double factor)
    {
        Color result = Color.FromArgb(color.A, Shift(color.R, factor), Shift(color.G, factor), Shift(color.B, factor));
        return result.ToArgb() == color.ToArgb() ? color : result;
    }

    public static Color Darken(Color color, double factor)
    {
        return Lighten(color, 2d - factor);
    }

    private static int Shift(int channel, double factor)
    {
        double value = factor >= 1d ? channel + (255 - channel) * (factor - 1d) : channel * factor;
        return Math.Max(0, Math.Min(255, (int)Math.Round(value)));
    }
}
