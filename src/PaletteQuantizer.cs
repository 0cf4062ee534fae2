using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;

/// <summary>
/// A converter from a true-colour bitmap to an indexed one.
/// </summary>
public interface ImageFilterBase
{
    Bitmap ConvertToIndexedFormat(Bitmap bmp, PixelFormat indexfmt);
}

/// <summary>
/// Called once per pixel, left to right and top to bottom, with the colour chosen for it.
/// </summary>
public unsafe interface PixelFilterBase
{
    void DiffuseError(byte* ptr, int x, int y, byte bits_per_pixel, int rowsize_in_bytes, int width, int height, Color col);
}

/// <summary>
/// Gives a palette of at most colors entries for an indexed format of bits bits per pixel.
/// </summary>
public interface IPaletteProvider
{
    ColorPalette calculatePalette(Bitmap bmp, int colors, int bits);
}

/// <summary>
/// Builds the palette with the octree of PaletteReducer from every pixel of the bitmap. Entries the
/// tree leaves over repeat the first colour, so the nearest-colour search never picks them.
/// </summary>
public sealed class PaletteQuantizer : IPaletteProvider
{
    public unsafe ColorPalette calculatePalette(Bitmap bmp, int colors, int bits)
    {
        PaletteReducer.ColorTree tree = new PaletteReducer.ColorTree(8);
        Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
        BitmapData data = bmp.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
        try
        {
            for (int y = 0; y < bmp.Height; y++)
            {
                PaletteConverter.PixelUnion* pixel = (PaletteConverter.PixelUnion*)((byte*)data.Scan0 + y * data.Stride);
                for (int x = 0; x < bmp.Width; x++)
                {
                    tree.AddColor(pixel++);
                }
            }
        }
        finally
        {
            bmp.UnlockBits(data);
        }

        ColorPalette palette;
        using (Bitmap img = new Bitmap(1, 1, bits <= 4 ? PixelFormat.Format4bppIndexed : PixelFormat.Format8bppIndexed))
        {
            palette = img.Palette;
        }
        ArrayList colours = tree.GetPalette(Math.Min(colors, palette.Entries.Length));
        for (int i = 0; i < palette.Entries.Length; i++)
        {
            palette.Entries[i] = (Color)colours[i < colours.Count ? i : 0];
        }
        return palette;
    }
}
