using System.Drawing;
using System.IO;
using Xunit;

public class LzwTests
{
    [Fact]
    public void EncodedPixelsDecodeAsAGifImage()
    {
        const int w = 40, h = 30;
        var pixels = new byte[w * h];
        for (int i = 0; i < pixels.Length; i++) pixels[i] = (byte)((i / 7 + i % w) % 4);
        var ms = new MemoryStream();
        var bw = new BinaryWriter(ms);
        bw.Write(System.Text.Encoding.ASCII.GetBytes("GIF89a"));
        bw.Write((short)w); bw.Write((short)h); bw.Write((byte)0x81); bw.Write((byte)0); bw.Write((byte)0);
        var colors = new[] { Color.Red, Color.Lime, Color.Blue, Color.White };
        foreach (var c in colors) { bw.Write(c.R); bw.Write(c.G); bw.Write(c.B); }
        bw.Write((byte)0x2C); bw.Write((short)0); bw.Write((short)0); bw.Write((short)w); bw.Write((short)h); bw.Write((byte)0);
        bw.Flush();
        new LzwEncoder(w, h, pixels, 2).Encode(ms);
        ms.WriteByte(0x3B);
        ms.Position = 0;
        using (var bmp = new Bitmap(ms))
            for (int i = 0; i < pixels.Length; i += 13)
                Assert.Equal(colors[pixels[i]].ToArgb(), bmp.GetPixel(i % w, i / w).ToArgb());
    }
}
