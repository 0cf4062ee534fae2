using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

/// <summary>
/// Writes an animated GIF (GIF89a) frame by frame: Start, the settings, AddFrame for each frame,
/// then Finish. The screen takes the size of the first frame. Each frame is reduced to 255
/// colours with PaletteReducer, whose slot 255 holds the transparent pixels, and is written with
/// its own colour table, a graphic control extension (delay, transparency) and LZW data.
/// </summary>
public sealed class FrameWriter
{
    private const int TransparentIndex = 255;

    private Stream _Stream;
    private bool _FirstFrame;
    private Color _Transparent;
    private bool _UseTransparent;
    private int _Repeat = -1;
    private int _Delay;

    public void Start(string path)
    {
        _Stream = new FileStream(path, FileMode.Create, FileAccess.Write);
        _FirstFrame = true;
        WriteString("GIF89a");
    }

    /// <summary>
    /// Pixels of this colour become transparent in the frames added afterwards.
    /// </summary>
    public void SetTransparent(Color color)
    {
        _Transparent = color;
        _UseTransparent = true;
    }

    /// <summary>
    /// 0 loops forever, n plays n more times; below 0 (the default) no loop block is written.
    /// </summary>
    public void SetRepeat(int repeat)
    {
        _Repeat = repeat;
    }

    /// <summary>
    /// The delay after each frame in milliseconds, stored in hundredths of a second.
    /// </summary>
    public void SetDelay(int milliseconds)
    {
        _Delay = milliseconds / 10;
    }

    public void AddFrame(Image image)
    {
        Bitmap frame = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
        using (Graphics graphics = Graphics.FromImage(frame))
        {
            graphics.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height));
        }
        if (_UseTransparent)
        {
            frame.MakeTransparent(_Transparent);
        }
        Bitmap indexed = new PaletteReducer(TransparentIndex, 8).ConvertToIndexed(frame);
        frame.Dispose();

        if (_FirstFrame)
        {
            // Logical screen descriptor without a global colour table, then the loop block.
            WriteShort(indexed.Width);
            WriteShort(indexed.Height);
            _Stream.WriteByte(0);
            _Stream.WriteByte(0);
            _Stream.WriteByte(0);
            if (_Repeat >= 0)
            {
                _Stream.WriteByte(0x21);
                _Stream.WriteByte(0xFF);
                _Stream.WriteByte(11);
                WriteString("NETSCAPE2.0");
                _Stream.WriteByte(3);
                _Stream.WriteByte(1);
                WriteShort(_Repeat);
                _Stream.WriteByte(0);
            }
            _FirstFrame = false;
        }

        // Graphic control extension: with transparency the frame is cleared to the background
        // before the next one (disposal 2), so the frames do not pile up.
        _Stream.WriteByte(0x21);
        _Stream.WriteByte(0xF9);
        _Stream.WriteByte(4);
        _Stream.WriteByte((byte)(_UseTransparent ? (2 << 2) | 1 : 0));
        WriteShort(_Delay);
        _Stream.WriteByte(TransparentIndex);
        _Stream.WriteByte(0);

        // Image descriptor with a local colour table of 256 entries (size field 7).
        _Stream.WriteByte(0x2C);
        WriteShort(0);
        WriteShort(0);
        WriteShort(indexed.Width);
        WriteShort(indexed.Height);
        _Stream.WriteByte(0x80 | 7);
        Color[] entries = indexed.Palette.Entries;
        for (int i = 0; i < 256; i++)
        {
            Color color = i < entries.Length ? entries[i] : Color.Black;
            _Stream.WriteByte(color.R);
            _Stream.WriteByte(color.G);
            _Stream.WriteByte(color.B);
        }

        new LzwEncoder(indexed.Width, indexed.Height, GetIndices(indexed), 8).Encode(_Stream);
        indexed.Dispose();
    }

    public void Finish()
    {
        _Stream.WriteByte(0x3B);
        _Stream.Close();
        _Stream = null;
    }

    private static byte[] GetIndices(Bitmap indexed)
    {
        byte[] indices = new byte[indexed.Width * indexed.Height];
        BitmapData data = indexed.LockBits(new Rectangle(0, 0, indexed.Width, indexed.Height), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
        try
        {
            for (int y = 0; y < indexed.Height; y++)
            {
                System.Runtime.InteropServices.Marshal.Copy(data.Scan0 + y * data.Stride, indices, y * indexed.Width, indexed.Width);
            }
        }
        finally
        {
            indexed.UnlockBits(data);
        }
        return indices;
    }

    private void WriteShort(int value)
    {
        _Stream.WriteByte((byte)(value & 0xFF));
        _Stream.WriteByte((byte)((value >> 8) & 0xFF));
    }

    private void WriteString(string text)
    {
        foreach (char c in text)
        {
            _Stream.WriteByte((byte)c);
        }
    }
}
