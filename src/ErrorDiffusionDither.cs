/*
 * Spreads the color difference at one pixel onto its neighbors in a bitmap buffer, using the
 * Floyd–Steinberg weights: 7/16 right, 3/16 below-left, 5/16 below and 1/16 below-right.
 * DiffuseError reads the current pixel through ProcessColor and subtracts the target color. It
 * then adds each weighted share to a neighbor through ProcessColorPlusMinus, which clamps the
 * result to a byte. Shares go only right and down, so a caller scanning left to right and top to
 * bottom receives them on pixels it has not yet reached.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

[Author("Doe, Jane")]
public sealed class ErrorDiffusionDither : PixelFilterBase
{
	/// <summary>
	/// Field masks for a 5-5-5 16-bit pixel: red in bits 10–14, green in 5–9, blue in 0–4; bit 15
	/// lies outside all three.
	/// </summary>
	private const int BITMAP_MASK_16BIT_R = 0x7C00;
	private const int BITMAP_MASK_16BIT_G = 0x03E0;
	private const int BITMAP_MASK_16BIT_B = 0x001F;

	public ErrorDiffusionDither()
	{

	}

    /// <summary>
    /// ptr must point at the start of row y, and rowsize_in_bytes is the byte distance from row y
    /// to row y+1. Neighbors are written only inside the width and height checks below. Depths
    /// other than 16, 24 and 32 fall through the switch and change nothing.
    /// </summary>
    public unsafe void DiffuseError(byte* ptr, int x, int y, byte bits_per_pixel, int rowsize_in_bytes, int width, int height, Color col)
    {
        byte tcr = 0;
        byte tcg = 0;
        byte tcb = 0;
        uint color = 0;

        ProcessColor(ptr, bits_per_pixel, x, ref tcr, ref tcg, ref tcb, ref color);

        byte *scan;

        // Error is the current pixel channel minus col, so a pixel brighter than col pushes its
        // neighbors up. Each share is (error*weight)>>4, and the arithmetic shift floors: an error
        // of -10 with weight 7 gives -70>>4 = -5, while +10 gives 70>>4 = 4.
        int cr = tcr - col.R;
        int cg = tcg - col.G;
        int cb = tcb - col.B;
        ushort *scan16;
        switch (bits_per_pixel)
        {
            case 16:
                if (x + 1 < width)
                {
                    scan16 = (ushort*)((Int16*)ptr + (x + 1));
                    // Each 5-bit field lands in bits 3–7 of a byte (0..248), then is scaled by
                    // 1.0240964 and truncated, so 248 becomes 253.
                    tcr = (byte)(((*scan16 & BITMAP_MASK_16BIT_R) >> 7) * 1.0240964);
                    tcg = (byte)(((*scan16 & BITMAP_MASK_16BIT_G) >> 2) * 1.0240964);
                    tcb = (byte)(((*scan16 & BITMAP_MASK_16BIT_B) << 3) * 1.0240964);

                    // Masking with 0xF8 keeps only the five bits that the repack below shifts back
                    // into bits 10–14, 5–9 and 0–4, so bit 15 of the stored value ends up zero.
                    tcr = (byte)(ProcessColorPlusMinus(tcr, (cr * 7) >> 4) & 0xF8);
                    tcg = (byte)(ProcessColorPlusMinus(tcg, (cg * 7) >> 4) & 0xF8);
                    tcb = (byte)(ProcessColorPlusMinus(tcb, (cb * 7) >> 4) & 0xF8);

                    *scan16 = (ushort)((tcr << 7) | (tcg << 2) | (tcb >> 3));
                }
                if (y + 1 < height)
                {
                    if (x - 1 >= 0)
                    {
                        // The row below is reached by stepping x-1 pixels as 16-bit units and then
                        // adding the stride as a byte count, not a pixel count.
                        scan16 = (ushort*)((Byte*)((Int16*)ptr + (x - 1)) + rowsize_in_bytes);
                        tcr = (byte)(((*scan16 & BITMAP_MASK_16BIT_R) >> 7) * 1.0240964);
                        tcg = (byte)(((*scan16 & BITMAP_MASK_16BIT_G) >> 2) * 1.0240964);
                        tcb = (byte)(((*scan16 & BITMAP_MASK_16BIT_B) << 3) * 1.0240964);

                        tcr = (byte)(ProcessColorPlusMinus(tcr, (cr * 3) >> 4) & 0xF8);
                        tcg = (byte)(ProcessColorPlusMinus(tcg, (cg * 3) >> 4) & 0xF8);
                        tcb = (byte)(ProcessColorPlusMinus(tcb, (cb * 3) >> 4) & 0xF8);

                        *scan16 = (ushort)((tcr << 7) | (tcg << 2) | (tcb >> 3));
                    }

                    // The pixel directly below gets 5/16; it exists whenever y+1 < height, so it
                    // needs no x check.
                    scan16 = (ushort*)((Byte*)((Int16*)ptr + (x)) + rowsize_in_bytes);
                    tcr = (byte)(((*scan16 & BITMAP_MASK_16BIT_R) >> 7) * 1.0240964);
                    tcg = (byte)(((*scan16 & BITMAP_MASK_16BIT_G) >> 2) * 1.0240964);
                    tcb = (byte)(((*scan16 & BITMAP_MASK_16BIT_B) << 3) * 1.0240964);
                    tcr = (byte)(ProcessColorPlusMinus(tcr, (cr * 5) >> 4) & 0xF8);
                    tcg = (byte)(ProcessColorPlusMinus(tcg, (cg * 5) >> 4) & 0xF8);
                    tcb = (byte)(ProcessColorPlusMinus(tcb, (cb * 5) >> 4) & 0xF8);

                    *scan16 = (ushort)((tcr << 7) | (tcg << 2) | (tcb >> 3));

                    if (x + 1 < width)
                    {
                        scan16 = (ushort*)((Byte*)((Int16*)ptr + (x + 1)) + rowsize_in_bytes);
                        tcr = (byte)(((*scan16 & BITMAP_MASK_16BIT_R) >> 7) * 1.0240964);
                        tcg = (byte)(((*scan16 & BITMAP_MASK_16BIT_G) >> 2) * 1.0240964);
                        tcb = (byte)(((*scan16 & BITMAP_MASK_16BIT_B) << 3) * 1.0240964);

                        // Below-right gets the remaining 1/16; with the floor shift, small errors
                        // such as +15 and -15 give 0 and -1.
                        tcr = (byte)(ProcessColorPlusMinus(tcr, (cr) >> 4) & 0xF8);
                        tcg = (byte)(ProcessColorPlusMinus(tcg, (cg) >> 4) & 0xF8);
                        tcb = (byte)(ProcessColorPlusMinus(tcb, (cb) >> 4) & 0xF8);

                        *scan16 = (ushort)((tcr << 7) | (tcg << 2) | (tcb >> 3));
                    }
                }
                break;
            case 24:
                if (x + 1 < width)
                {
                    // 24-bit pixels are three bytes stored blue, green, red, so the channels are
                    // updated in that order while scan steps one byte at a time.
                    scan = ptr + ((x + 1) * 3);
                    *scan = ProcessColorPlusMinus(*scan, (cb * 7) >> 4); scan++;
                    *scan = ProcessColorPlusMinus(*scan, (cg * 7) >> 4); scan++;
                    *scan = ProcessColorPlusMinus(*scan, (cr * 7) >> 4);
                }
                if (y + 1 < height)
                {
                    if (x - 1 >= 0)
                    {
                        scan = (ptr + ((x - 1) * 3)) + rowsize_in_bytes;
                        *scan = ProcessColorPlusMinus(*scan, (cb * 3) >> 4); scan++;
                        *scan = ProcessColorPlusMinus(*scan, (cg * 3) >> 4); scan++;
                        *scan = ProcessColorPlusMinus(*scan, (cr * 3) >> 4);
                    }
                    scan = (ptr + (x * 3)) + rowsize_in_bytes;
                    *scan = ProcessColorPlusMinus(*scan, (cb * 5) >> 4); scan++;
                    *scan = ProcessColorPlusMinus(*scan, (cg * 5) >> 4); scan++;
                    *scan = ProcessColorPlusMinus(*scan, (cr * 5) >> 4);

                    if (x + 1 < width)
                    {
                        scan = (ptr + ((x + 1) * 3)) + rowsize_in_bytes;
                        *scan = ProcessColorPlusMinus(*scan, (cb) >> 4); scan++;
                        *scan = ProcessColorPlusMinus(*scan, (cg) >> 4); scan++;
                        *scan = ProcessColorPlusMinus(*scan, (cr) >> 4);
                    }
                }
                break;
            case 32:
                if (x + 1 < width)
                {
                    // 32-bit pixels are four bytes; only the first three (blue, green, red)
                    // change, and the fourth byte is left as it was.
                    scan = (byte*)((Int32*)ptr + (x + 1));
                    *scan = ProcessColorPlusMinus(*scan, (cb * 7) >> 4); scan++;
                    *scan = ProcessColorPlusMinus(*scan, (cg * 7) >> 4); scan++;
                    *scan = ProcessColorPlusMinus(*scan, (cr * 7) >> 4);
                }
                if (y + 1 < height)
                {
                    if (x - 1 >= 0)
                    {
                        scan = ((byte*)((Int32*)ptr + (x - 1))) + rowsize_in_bytes;
                        *scan = ProcessColorPlusMinus(*scan, (cb * 3) >> 4); scan++;
                        *scan = ProcessColorPlusMinus(*scan, (cg * 3) >> 4); scan++;
                        *scan = ProcessColorPlusMinus(*scan, (cr * 3) >> 4);
                    }
                    scan = ((byte*)((Int32*)ptr + (x))) + rowsize_in_bytes;
                    *scan = ProcessColorPlusMinus(*scan, (cb * 5) >> 4); scan++;
                    *scan = ProcessColorPlusMinus(*scan, (cg * 5) >> 4); scan++;
                    *scan = ProcessColorPlusMinus(*scan, (cr * 5) >> 4);

                    if (x + 1 < width)
                    {
                        scan = ((byte*)((Int32*)ptr + (x + 1))) + rowsize_in_bytes;
                        *scan = ProcessColorPlusMinus(*scan, (cb) >> 4); scan++;
                        *scan = ProcessColorPlusMinus(*scan, (cg) >> 4); scan++;
                        *scan = ProcessColorPlusMinus(*scan, (cr) >> 4);
                    }
                }

                break;
        }
    }

	/// <summary>
	/// Adds the error to a channel and clamps the result to 0..255, so 250+10 gives 255 and 5-9
	/// gives 0. Taking int lets the sum go out of byte range before the check.
	/// </summary>
	private byte ProcessColorPlusMinus(int color, int error)
	{
		if (color + error < 0x00)
			return 0x00;
		else if (color + error > 0xFF)
			return 0xFF;
		else
			return (byte)(color + error);
	}

    /// <summary>
    /// Reads pixel x of the row at ptr into r, g and b, and sets color to the raw pixel value for
    /// 16 and 32 bit or to r, g, b packed as 0xRRGGBB for 24 bit. For any other depth nothing is
    /// assigned, so the callers' variables keep their initial values.
    /// </summary>
    private unsafe void ProcessColor(byte* ptr, int bits_per_pixel, int x, ref byte r, ref byte g, ref byte b, ref uint color)
    {
        byte* scan;

        switch (bits_per_pixel)
        {
            case 16:
                scan = (byte*)((Int16*)ptr + x);
                // Unlike the neighbor reads in DiffuseError, these 5-bit fields are not rescaled,
                // so a full channel reads as 248.
                r = (byte)((*(ushort*)scan & BITMAP_MASK_16BIT_R) >> 7);
                g = (byte)((*(ushort*)scan & BITMAP_MASK_16BIT_G) >> 2);
                b = (byte)((*(ushort*)scan & BITMAP_MASK_16BIT_B) << 3);
                color = *(ushort*)scan;
                break;
            case 24:
                scan = ptr + (x * 3);
                r = *(scan + 2);
                g = *(scan + 1);
                b = *scan;
                color = (uint)((r << 16) | (g << 8) | (b));
                break;
            case 32:
                scan = (byte*)((Int32*)ptr + x);
                r = *(scan + 2);
                g = *(scan + 1);
                b = *scan;
                // The raw value includes the fourth byte, unlike the 24-bit packing.
                color = (*(uint*)scan);
                break;
        }
    }
	
}
