using System;
using System.Drawing;

/// <summary>
/// Box blur in place: each channel, alpha included, becomes the average over hRadius pixels to
/// either side, then over vRadius pixels above and below. Near the edges only the pixels inside
/// the bitmap are counted.
/// </summary>
public static class BitmapBlur
{
    public static void Apply(FastBitmap bitmap, int hRadius, int vRadius)
    {
        int width = bitmap.GetWidth();
        int height = bitmap.GetHeight();
        int[] pixels = new int[width * height];
        bitmap.Lock();
        try
        {
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    pixels[y * width + x] = bitmap.GetPixelArgb(x, y);

            pixels = Pass(pixels, width, height, 1, width, hRadius);
            pixels = Pass(pixels, height, width, width, 1, vRadius);

            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    bitmap.SetPixelArgb(x, y, pixels[y * width + x]);
        }
        finally
        {
            bitmap.Unlock();
        }
    }

    /// <summary>
    /// Blurs lines of length pixels; step goes along a line, lineStep from one line to the next.
    /// </summary>
    private static int[] Pass(int[] source, int length, int lines, int step, int lineStep, int radius)
    {
        int[] target = new int[source.Length];
        int[] sum = new int[4];
        for (int line = 0; line < lines; line++)
        {
            int start = line * lineStep;
            int count = 0;
            Array.Clear(sum, 0, 4);
            for (int i = 0; i < Math.Min(radius, length); i++)
            {
                Add(sum, source[start + i * step], 1);
                count++;
            }
            for (int i = 0; i < length; i++)
            {
                if (i + radius < length)
                {
                    Add(sum, source[start + (i + radius) * step], 1);
                    count++;
                }
                if (i - radius - 1 >= 0)
                {
                    Add(sum, source[start + (i - radius - 1) * step], -1);
                    count--;
                }
                target[start + i * step] = (sum[0] / count) << 24 | (sum[1] / count) << 16 | (sum[2] / count) << 8 | (sum[3] / count);
            }
        }
        return target;
    }

    private static void Add(int[] sum, int argb, int sign)
    {
        sum[0] += sign * ((argb >> 24) & 0xFF);
        sum[1] += sign * ((argb >> 16) & 0xFF);
        sum[2] += sign * ((argb >> 8) & 0xFF);
        sum[3] += sign * (argb & 0xFF);
    }
}
