/*
 * Holds a bitmap wrapper for direct pixel access, a one-value settings holder that reads and
 * writes through an XML settings store, and three exception types with fixed messages. FastBitmap
 * must be locked before any pixel read or write. Lock pins the whole bitmap in its own pixel
 * format, the Get and Set methods compute byte addresses from the locked data, and Unlock or
 * Dispose releases it. Only 32bppArgb and 24bppRgb pixels are handled; other formats fall through
 * to a default. SettingsStore keeps one string in memory and copies it to or from a file in
 * TrySave and TryLoad.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging; 

    public sealed class FastBitmap: ICloneable, IDisposable { 
        internal Bitmap     Bitmap;
        /// <summary>
        /// Null while unlocked; set by Lock and cleared by Unlock.
        /// </summary>
        private BitmapData  _BitmapData;

        public FastBitmap (int width, int height, PixelFormat pixelFormat) {
            Bitmap = new Bitmap(width, height, pixelFormat);
        } //new FastBitmap

        /// <summary>
        /// Copies the given bitmap, so the wrapper owns its own image and the caller's bitmap is
        /// left as it is.
        /// </summary>
        public FastBitmap (Bitmap bitmap) {
            Bitmap = new Bitmap(bitmap);
        } //new FastBitmap

        public FastBitmap (string path) {
            Bitmap = new Bitmap(path);
        } //new FastBitmap

        private FastBitmap() {}

        /// <summary>
        /// The finalizer passes false, so it touches neither the lock nor the managed Bitmap, which
        /// may be finalized already; the Bitmap's own finalizer releases both.
        /// </summary>
        ~FastBitmap() {
            Dispose(false);
        } //~FastBitmap

        public void Dispose() {
            GC.SuppressFinalize(this);
            // Unlocking first means that a bitmap still locked by this wrapper is released before
            // it is disposed.
            Dispose(true);
        } //Dispose

        protected void Dispose (bool disposing) {
            if (disposing) {
                Unlock();
                Bitmap.Dispose();
            } //if
        } //Dispose

        /// <summary>
        /// The copy gets its own bitmap and starts unlocked, whatever state this one is in.
        /// </summary>
        public object Clone() {
            FastBitmap bitmap = new FastBitmap();
            bitmap.Bitmap = (Bitmap) Bitmap.Clone();
            return bitmap;
        } //Clone

        public int GetWidth() {
            return Bitmap.Width;
        } //GetWidth

        public int GetHeight() {
            return Bitmap.Height;
        } //GetHeight

        public bool IsArgb32() {
            return Bitmap.PixelFormat == PixelFormat.Format32bppArgb;
        } //IsArgb32

        /// <summary>
        /// Locks the whole image for reading and writing in its current format. It must come before
        /// every Get or Set call.
        /// </summary>
        public void Lock() {
            _BitmapData = Bitmap.LockBits(new Rectangle(0, 0, Bitmap.Width, Bitmap.Height),
                                          ImageLockMode.ReadWrite, Bitmap.PixelFormat);
        } //Lock

        /// <summary>
        /// Bytes in memory run B, G, R and, for 32-bit, A; 24-bit pixels come back opaque. Any
        /// other format returns Color.Empty. x and y must lie inside the image.
        /// </summary>
        public unsafe Color GetPixel (int x, int y) {
            if (_BitmapData.PixelFormat == PixelFormat.Format32bppArgb) {
                byte* pPixel = (byte*) _BitmapData.Scan0 + (y * _BitmapData.Stride) +  (x * 4);

                return Color.FromArgb(*(pPixel + 3), *(pPixel + 2), *(pPixel + 1), *(pPixel));
            } else
            if (_BitmapData.PixelFormat == PixelFormat.Format24bppRgb) {
                byte* pPixel = (byte*) _BitmapData.Scan0 + (y * _BitmapData.Stride) +  (x * 3);

                return Color.FromArgb(*(pPixel + 2), *(pPixel + 1), *(pPixel));
            } else
                return Color.Empty;
        } //GetPixel

        /// <summary>
        /// Packs the bytes into 0xAARRGGBB by shifting each one in from the top. For 24-bit the top
        /// byte stays 0, so white reads as 0x00FFFFFF. Other formats return -1.
        /// </summary>
        public unsafe int GetPixelArgb (int x, int y) {		
            if (_BitmapData.PixelFormat == PixelFormat.Format32bppArgb) {
                byte* pPixel = (byte*) _BitmapData.Scan0 + (y * _BitmapData.Stride) + (x * 4);
                int color;

                color  = *(pPixel + 3); color = color << 8;
                color |= *(pPixel + 2); color = color << 8;
                color |= *(pPixel + 1); color = color << 8;
                color |=  *(pPixel + 0);
                return color;
            } else
            if (_BitmapData.PixelFormat == PixelFormat.Format24bppRgb) {
                byte* pPixel = (byte*) _BitmapData.Scan0 + (y * _BitmapData.Stride) + (x * 3);
                int color;

                color  = *(pPixel + 2); color = color << 8;
                color |= *(pPixel + 1); color = color << 8;
                color |= *(pPixel);

                return color;
            }
            return -1;
        } //GetPixelArgb

        /// <summary>
        /// Writes in the same byte order that GetPixel reads. For 24-bit the alpha is dropped, and
        /// other formats are left untouched.
        /// </summary>
        public unsafe void SetPixel (int x, int y, Color color) {
            if (_BitmapData.PixelFormat == PixelFormat.Format32bppArgb)
                unsafe {
                    byte* pPixel = (byte*) _BitmapData.Scan0 + (y * _BitmapData.Stride) +  (x * 4);

                    *(pPixel + 0) = color.B;
                    *(pPixel + 1) = color.G;
                    *(pPixel + 2) = color.R;
                    *(pPixel + 3) = color.A;
                }
            else
            if (_BitmapData.PixelFormat == PixelFormat.Format24bppRgb)
                unsafe {
                    byte* pPixel = (byte*) _BitmapData.Scan0 + (y * _BitmapData.Stride) +  (x * 3);

                    *(pPixel + 0) = color.B;
                    *(pPixel + 1) = color.G;
                    *(pPixel + 2) = color.R;
                }
        } //SetPixel

        /// <summary>
        /// Inverse of GetPixelArgb: the low byte goes to blue, then green, red and, for 32-bit,
        /// alpha.
        /// </summary>
        public unsafe void SetPixelArgb (int x, int y, int color) {
            if (_BitmapData.PixelFormat == PixelFormat.Format32bppArgb)
                unsafe {
                    byte* pPixel = (byte*) _BitmapData.Scan0 + (y * _BitmapData.Stride) + x * 4;

                    *(pPixel + 0) = (byte) ( color        & 0xFF);
                    *(pPixel + 1) = (byte) ((color >>  8) & 0xFF);
                    *(pPixel + 2) = (byte) ((color >> 16) & 0xFF);
                    *(pPixel + 3) = (byte) ((color >> 24) & 0xFF);
                }
            else
            if (_BitmapData.PixelFormat == PixelFormat.Format24bppRgb)
                unsafe {
                    byte* pPixel = (byte*) _BitmapData.Scan0 + (y * _BitmapData.Stride) +  x * 3;
                    *(pPixel + 0) = (byte) ( color        & 0xFF);
                    *(pPixel + 1) = (byte) ((color >>  8) & 0xFF);
                    *(pPixel + 2) = (byte) ((color >> 16) & 0xFF);
                }
        } //SetPixelArgb   

        /// <summary>
        /// Locks both bitmaps, copies pixel by pixel through Color, and unlocks both in finally.
        /// Unlock does nothing on a bitmap that never got locked, so the cleanup also runs if a
        /// Lock throws. Both rectangles must lie inside their images.
        /// </summary>
        public void CopyRegion (FastBitmap dest, int dstX, int dstY, int srcX, int srcY, int width, int height) {
            try {
                Lock();
                dest.Lock();

                for (int y = 0; y < height; y++)
                    for (int x = 0; x < width; x++) {
                        Color c = GetPixel(srcX + x, srcY + y);
                        dest.SetPixel   (dstX + x, dstY + y, c);
                    } //for x
            } finally {
                Unlock();
                dest.Unlock();
            } //try
        } //CopyRegion

        /// <summary>
        /// Adding 0.5 before truncating rounds to the nearest value; for example, pure red 255
        /// gives 76.5 + 0.5 = 77. The bitmap must be locked.
        /// </summary>
        public byte GetLuminance (int x, int y) {
            Color color = GetPixel(x, y);
    
            return (byte) Math.Truncate(
                color.R * 0.3 + 
                color.G * 0.59 + 
                color.B * 0.11 + 0.5);
        } //GetLuminance

        /// <summary>
        /// Does nothing when not locked, so it can be called more than once.
        /// </summary>
        public void Unlock() {
            if (_BitmapData != null) {
                Bitmap.UnlockBits(_BitmapData);
                _BitmapData = null;
            } //if
        } //Unlock

        public void Save (string path, ImageFormat imageFormat) {
            Bitmap.Save(path, imageFormat);
        } //Save

        public void Save (string path) {
            Bitmap.Save(path);      
        } //Save
    } //FastBitmap

    /// <summary>
    /// Keeps a single string, which is empty after construction or Reset.
    /// </summary>
    public sealed class SettingsStore {
        string _Path = String.Empty;

        public SettingsStore() {
            Reset();
        } //new SettingsStore

        public void Reset() {
            SetValue(String.Empty);
        } //Reset

        /// <summary>
        /// Declares in the store the section and element that TrySave and TryLoad then write and
        /// read. Both call it before touching the value, and the element uses the same key as the
        /// value.
        /// </summary>
        public void WriteHeader (XmlSettingsStore store) {
            store.BeginSection(ResourceStrings.pk(-1027683191));
            store.AddElement(ResourceStrings.pk(-1027683178));
            store.EndSection(ResourceStrings.pk(-1027683191));
        } //WriteHeader

        /// <summary>
        /// Returns false instead of throwing when any step fails; the in-memory value stays as it
        /// was.
        /// </summary>
        public bool TrySave (string path) {
            XmlSettingsStore store = null;
            bool success = false;

            try {
                store = new XmlSettingsStore(path);
                this.WriteHeader(store);

                store.LoadFromPendingXml();
                store.WriteValue(ResourceStrings.pk(-1027683178), GetValue(), string.Empty);

                store.TrySave();
                store = null;
                success = true;
            } catch (Exception)
            { //just let it fail silently... you'll be fine
            } //try

            return (success);
        } //TrySave

        public bool TryLoad (string path) {
            bool success = false;
            XmlSettingsStore store = null;

            // Clearing first means a failed load leaves the empty string rather than the previous
            // value.
            Reset();

            try {
                store = new XmlSettingsStore(path);
                this.WriteHeader(store);
                store.TryLoad();

                SetValue((string) store.ReadValue(ResourceStrings.pk(-1027683178), string.Empty));

                store = null;
                success = true;
            } catch (Exception) 
            { //just let it fail silently... you'll be fine
            } //try

            return success;
        } //TryLoad

        public string GetValue() {
            return _Path;
        } //GetValue

        public void SetValue (string value) {
            _Path = value;
        } //SetValue
    } //SettingsStore

    /// <summary>
    /// Exception with a fixed message taken from the resource strings. The three types here differ
    /// only in their type and message.
    /// </summary>
    [Author("Doe, Jane")]
    public sealed class CorruptFileException: Exception {
        public CorruptFileException() : base(ResourceStrings.pk(-1027683140)){
        } //new CorruptFileException
    } //CorruptFileException

    [Author("Doe, Jane")]
    public sealed class UnsupportedVersionException: Exception {
        public UnsupportedVersionException() : base(ResourceStrings.pk(-1027683073)){
        } //new UnsupportedVersionException
    } //UnsupportedVersionException

    [Author("Doe, Jane")]
    public sealed class MissingHeaderException: Exception {
        public MissingHeaderException() : base(ResourceStrings.pk(-1027685592)){
        } //new MissingHeaderException
    } //MissingHeaderException
