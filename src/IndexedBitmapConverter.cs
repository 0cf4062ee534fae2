/*
 * Converts a bitmap to a 1, 4 or 8 bits-per-pixel indexed bitmap. The palette is fixed black and
 * white for 1bpp and otherwise computed by the palette provider with 16 or 256 colours. Each
 * source pixel is decoded by retrievePixel, mapped to the nearest palette entry, and its index
 * packed into the destination row, with a per-call cache letting repeated colours skip the search
 * and an optional pixel filter receiving the chosen colour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
[AuthorAttribute("Miller, Anna")]
public sealed class IndexedBitmapConverter:ImageFilterBase{
private IPaletteProvider paletteProvider;
private PixelFilterBase pixelFilter;
private Dictionary<uint, byte> colorCache;
public IndexedBitmapConverter() : this(new PaletteQuantizer(), new ErrorDiffusionDither()) {}
/// <summary>
/// The palette provider is required; the pixel filter may be null, in which case no filter runs per
/// pixel.
/// </summary>
public IndexedBitmapConverter(IPaletteProvider provider, PixelFilterBase filter){if (provider == null)
{throw new Exception("_graphics darf nicht null sein!");}paletteProvider = provider; pixelFilter = filter;}
public Bitmap ConvertToIndexedFormat(Bitmap bmp, PixelFormat indexfmt){
// Formats without the Indexed flag are rejected here; indexed formats other than 1, 4 or 8 bpp are
// rejected by the switch below.
if ((indexfmt & PixelFormat.Indexed) != PixelFormat.Indexed){throw new Exception("Ungültiges indexfmt-Argument");}Bitmap rslt = new Bitmap(bmp.Width, bmp.Height, indexfmt);
colorCache = new Dictionary<uint, byte>();ColorPalette palette;switch (indexfmt){case System.Drawing.Imaging.PixelFormat.Format1bppIndexed:
using (Bitmap img = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format1bppIndexed)){palette = img.Palette;
}palette.Entries[0] = Color.FromArgb(255, 0, 0, 0);palette.Entries[1] = Color.FromArgb(255, 255, 255, 255);break;case System.Drawing.Imaging.PixelFormat.Format4bppIndexed:
palette = paletteProvider.calculatePalette(bmp, 16, 4);break;case System.Drawing.Imaging.PixelFormat.Format8bppIndexed:
palette = paletteProvider.calculatePalette(bmp, 256, 8);break;default:throw new Exception("Ungültiges indexfmt-Argument");}
// The source is locked read-write because its rows are handed to the pixel filter together with
// the palette colour chosen for each pixel.
System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadWrite, bmp.PixelFormat);
System.Drawing.Imaging.BitmapData rsltData = rslt.LockBits(new Rectangle(0, 0, rslt.Width, rslt.Height), ImageLockMode.WriteOnly, rslt.PixelFormat);
try{unsafe{uint* pSourceFirstRow = (uint*)bmpData.Scan0.ToPointer();byte* pDestFirstRow = (byte*)rsltData.Scan0.ToPointer();int width = bmp.Width; int height = bmp.Height; byte bpp = (byte)Image.GetPixelFormatSize(bmp.PixelFormat);
byte r = 0; byte g = 0; byte b = 0; uint pixel = 0;rslt.Palette = palette;
for (int y = 0; y < height; y++){byte* pSourceCurrent = (byte*)pSourceFirstRow + (y * bmpData.Stride);byte* pDestCurrent = pDestFirstRow + (y * rsltData.Stride);for (int x = 0; x < width; x++){retrievePixel(pSourceCurrent, bpp, x, ref r, ref g, ref b, ref pixel);byte index = 0;
if (!colorCache.TryGetValue(pixel, out index)){index = (byte)getNearestColorKeyFromPalette(r, g, b, palette.Entries);colorCache.Add(pixel, index);}switch (indexfmt){
case System.Drawing.Imaging.PixelFormat.Format1bppIndexed:
// Eight pixels share a byte, most significant bit first: x = 0 uses mask 128, x = 7 uses mask 1,
// and the pointer moves on after x = 7. Index 1 sets the bit and any other index clears it.
byte pix = (byte)(128 >> (x & 7));if (index == 1){*pDestCurrent = (byte)(*pDestCurrent | pix);}else{*pDestCurrent = (byte)(*pDestCurrent & (pix ^ 255));}pDestCurrent += ((x & 7) == 7 ? 1 : 0);break;
case System.Drawing.Imaging.PixelFormat.Format4bppIndexed:
*pDestCurrent = (byte)(*pDestCurrent | (byte)(index << (((x - 1) & 1) << 2)));pDestCurrent += (x & 1);break;
case System.Drawing.Imaging.PixelFormat.Format8bppIndexed:
*pDestCurrent = index;pDestCurrent++;break;}if (pixelFilter != null){pixelFilter.DiffuseError(pSourceCurrent, x, y, bpp, bmpData.Stride, width, height, palette.Entries[index]);}}}
}}finally{if (bmp != null){bmp.UnlockBits(bmpData);}if (rslt != null)
{rslt.UnlockBits(rsltData);}}return rslt;}private int getNearestColorKeyFromPalette(byte r, byte g, byte b, Color[] palette){int delta;int smallestDelta = 195075 + 1; int nearest = 0;
// Picks the entry with the smallest squared RGB distance; 195075 is 3 × 255², the largest possible
// distance, so the start value exceeds any real one. Strict comparison keeps the lowest index on
// ties.
for (int i = 0; i < palette.Length; i++){int dR = r - palette[i].R; int dG = g - palette[i].G; int dB = b - palette[i].B;delta = dR * dR + dG * dG + dB * dB;if (delta < smallestDelta){smallestDelta = delta; nearest = i;}}return nearest;}
private unsafe void retrievePixel(byte* ptr, byte bpp, int pos, ref byte r, ref byte g, ref byte b, ref uint pixel){byte* ptr2;switch (bpp){case 16:ptr2 = ptr + (pos * 2);
// 16bpp is read as 5-5-5 bit fields scaled to 8 bits, e.g. 0x7FFF gives r = 0x7C00 >> 7 = 248;
// pixel keeps the raw 16-bit value as the cache key.
r=(byte)((*(ushort*)ptr2 & 0x7C00) >> 7);g=(byte)((*(ushort*)ptr2 & 0x03E0) >> 2);b=(byte)((*(ushort*)ptr2 & 0x001F) << 3);pixel=*(ushort*)ptr2;
// 24bpp stores bytes as blue, green, red, so the key is rebuilt as 0xRRGGBB; 32bpp below uses the
// whole 32-bit word as its key.
return;case 24:ptr2=ptr+(pos*3);r=ptr2[2];g=ptr2[1];b=ptr2[0];pixel=(uint)r<<16|(uint)g<<8|(uint)b;
return;case 32:ptr2=((ptr+(pos*4)));r=ptr2[2];g=ptr2[1];b=ptr2[0];pixel=*(uint*)ptr2;return;
}}}
