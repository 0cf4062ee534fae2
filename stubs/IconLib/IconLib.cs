// Stand-in for IconLib (System.Drawing.IconLib), written from its callers in src/ (DocumentModel
// and IconFileHandler), not from the library's code. It holds icons in memory as the DIB data of
// the .ico format (header, palette, colour rows, AND mask); reading and writing the file is done
// by the project's IconFileHandler. Images added from a Bitmap are stored with 32 bits per pixel
// and an AND mask set where alpha is 0.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace System.Drawing.IconLib
{
    public enum SaveOption
    {
        Icon
    }

    public class IconFormatException : Exception
    {
        public IconFormatException() : base("Invalid icon format")
        {
        }
    }

    /// <summary>
    /// What writes an icon file.
    /// </summary>
    public interface ImageFormatBase
    {
        void WriteMultiIcon(MultiIcon mIcon, Stream stm);
    }

    /// <summary>
    /// A list of icons, one of which is selected for saving (none, -1, at first).
    /// </summary>
    public class MultiIcon : List<SingleIcon>
    {
        public MultiIcon()
        {
            SelectedIndex = -1;
        }

        public MultiIcon(SingleIcon icon)
        {
            Add(icon);
            SelectedIndex = 0;
        }

        public int SelectedIndex { get; private set; }

        public void SetSelectedIndex(int index)
        {
            SelectedIndex = index;
        }

        public SingleIcon AddIcon(string name)
        {
            SingleIcon icon = new SingleIcon(name);
            Add(icon);
            return icon;
        }

        public void Save(string fileName, SaveOption format)
        {
            ImageFormatBase handler = new global::IconFileHandler();
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite))
            {
                handler.WriteMultiIcon(this, stream);
            }
        }
    }

    /// <summary>
    /// One icon: its images, usually of different sizes or depths.
    /// </summary>
    public class SingleIcon : List<IconImage>
    {
        // The .ico file keeps no name.
        public SingleIcon(string name)
        {
        }

        public IconImage AddImage(Image image)
        {
            IconImage iconImage = new IconImage(image);
            Add(iconImage);
            return iconImage;
        }
    }

    /// <summary>
    /// One image of an icon, kept as the DIB data the file holds for it.
    /// </summary>
    public class IconImage
    {
        private BITMAPINFOHEADER _Header;
        private byte[] _Data;

        /// <summary>
        /// Reads the image at the stream's position, at most maxSize bytes.
        /// </summary>
        public IconImage(Stream stream, int maxSize)
        {
            long start = stream.Position;
            _Header = IconStream.Read<BITMAPINFOHEADER>(stream);
            if (_Header.biSize != Marshal.SizeOf(typeof(BITMAPINFOHEADER)) || _Header.biWidth <= 0 || _Header.biHeight <= 0)
                throw new IconFormatException();
            int bits = _Header.biBitCount;
            int height = _Header.biHeight / 2;
            int colors = bits <= 8 ? (_Header.biClrUsed != 0 ? (int)_Header.biClrUsed : 1 << bits) : 0;
            int size = (int)_Header.biSize + colors * 4
                     + height * (((_Header.biWidth * bits + 31) & ~31) >> 3)
                     + height * (((_Header.biWidth + 31) & ~31) >> 3);
            _Data = new byte[Math.Min(size, maxSize)];
            stream.Position = start;
            if (stream.Read(_Data, 0, _Data.Length) != _Data.Length)
                throw new IconFormatException();
        }

        /// <summary>
        /// Stores the image with 32 bits per pixel; the AND mask marks the fully transparent pixels.
        /// </summary>
        public IconImage(Image image)
        {
            int width = image.Width;
            int height = image.Height;
            int maskStride = ((width + 31) & ~31) >> 3;
            _Header.biSize = (uint)Marshal.SizeOf(typeof(BITMAPINFOHEADER));
            _Header.biWidth = width;
            _Header.biHeight = height * 2;
            _Header.biPlanes = 1;
            _Header.biBitCount = 32;
            _Header.biSizeImage = (uint)(height * (width * 4 + maskStride));

            MemoryStream stream = new MemoryStream();
            IconStream.Write(stream, _Header);
            byte[] mask = new byte[height * maskStride];
            using (Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.DrawImage(image, new Rectangle(0, 0, width, height));
                }
                BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                byte[] row = new byte[width * 4];
                // DIB rows run from the bottom up.
                for (int y = height - 1; y >= 0; y--)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                    stream.Write(row, 0, row.Length);
                    int maskRow = (height - 1 - y) * maskStride;
                    for (int x = 0; x < width; x++)
                    {
                        if (row[x * 4 + 3] == 0)
                            mask[maskRow + (x >> 3)] |= (byte)(0x80 >> (x & 7));
                    }
                }
                bitmap.UnlockBits(data);
            }
            stream.Write(mask, 0, mask.Length);
            _Data = stream.ToArray();
        }

        public void WriteBMPData(Stream stream)
        {
            stream.Write(_Data, 0, _Data.Length);
        }

        /// <summary>
        /// The directory entry for this image; the caller sets the offset. 256 is stored as 0.
        /// </summary>
        public ICONDIRENTRY toIconDir()
        {
            ICONDIRENTRY entry = new ICONDIRENTRY();
            entry.wWidth = (byte)_Header.biWidth;
            entry.wHeight = (byte)(_Header.biHeight / 2);
            entry.bColorCount = (byte)(_Header.biBitCount < 8 ? 1 << _Header.biBitCount : 0);
            entry.wPlanes = 1;
            entry.wBitCount = _Header.biBitCount;
            entry.dwBytesInRes = (uint)_Data.Length;
            return entry;
        }
    }

    /// <summary>
    /// The file header: reserved (0), type (1 for icons) and the number of images.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ICONDIR
    {
        public ushort idReserved;
        public ushort idType;
        public ushort idCount;

        public ICONDIR(Stream stream)
        {
            this = IconStream.Read<ICONDIR>(stream);
        }

        public static ICONDIR Empty()
        {
            ICONDIR dir = new ICONDIR();
            dir.idType = 1;
            return dir;
        }

        public void ToStream(Stream stream)
        {
            IconStream.Write(stream, this);
        }
    }

    /// <summary>
    /// One 16-byte directory entry; width and height are single bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ICONDIRENTRY
    {
        public byte wWidth;
        public byte wHeight;
        public byte bColorCount;
        public byte bReserved;
        public ushort wPlanes;
        public ushort wBitCount;
        public uint dwBytesInRes;
        public uint dwImageOffset;

        public ICONDIRENTRY(Stream stream)
        {
            this = IconStream.Read<ICONDIRENTRY>(stream);
        }

        public void ToStream(Stream stream)
        {
            IconStream.Write(stream, this);
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BITMAPINFOHEADER
    {
        public uint biSize;
        public int biWidth;
        public int biHeight;
        public ushort biPlanes;
        public ushort biBitCount;
        public uint biCompression;
        public uint biSizeImage;
        public int biXPelsPerMeter;
        public int biYPelsPerMeter;
        public uint biClrUsed;
        public uint biClrImportant;
    }

    /// <summary>
    /// Copies the little-endian file structures from and to a stream byte for byte.
    /// </summary>
    internal static class IconStream
    {
        public static unsafe T Read<T>(Stream stream) where T : unmanaged
        {
            byte[] bytes = new byte[sizeof(T)];
            if (stream.Read(bytes, 0, bytes.Length) != bytes.Length)
                throw new IconFormatException();
            fixed (byte* p = bytes)
                return *(T*)p;
        }

        public static unsafe void Write<T>(Stream stream, T value) where T : unmanaged
        {
            byte[] bytes = new byte[sizeof(T)];
            fixed (byte* p = bytes)
                *(T*)p = value;
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
