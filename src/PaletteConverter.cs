/*
 * Turns any image into an 8-bit indexed bitmap. ConvertToIndexed redraws the image into a 32-bit
 * ARGB buffer. Unless the converter was built single-pass, it then feeds every pixel to
 * TransformPixel, asks the subclass for the palette, and maps each pixel to a palette byte through
 * GetPaletteIndex. PaletteReducer fills these hooks with an octree: the first pass adds each pixel
 * to a ColorTree, ConfigurePalette merges leaves down to the colour budget and numbers them, and
 * the copy pass walks the tree again to find each pixel's number. The palette must be configured
 * before the copy, because leaf numbers are only set then.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

	public abstract class PaletteConverter {
		/// <summary>
		/// When true, ConvertToIndexed skips the pass over the pixels before the palette is built,
		/// so TransformPixel is never called.
		/// </summary>
		private Boolean _SinglePass;
		
		public PaletteConverter(Boolean singlePass) {
			_SinglePass = singlePass;
		}

		/// <summary>
		/// The caller owns the returned bitmap. The temporary 32-bit copy is unlocked and disposed
		/// here, even when a step throws.
		/// </summary>
		public Bitmap ConvertToIndexed(Image image) {
            int bitmapHeight   = image.Height;
            int bitmapWidth    = image.Width;    
            Rectangle rct      = new Rectangle(0, 0, bitmapWidth, bitmapHeight);

            // Drawing into a 32bppArgb bitmap gives both passes one fixed layout of four bytes per
            // pixel, whatever the source format was.
            Bitmap bitmap32    = new Bitmap(bitmapWidth, bitmapHeight, PixelFormat.Format32bppArgb);
            Bitmap destination = new Bitmap(bitmapWidth, bitmapHeight, PixelFormat.Format8bppIndexed);

            using (Graphics g = Graphics.FromImage(bitmap32)) {
                g.PageUnit = GraphicsUnit.Pixel;
                g.DrawImage(image, rct);
            } //using

            BitmapData bitmapData32 = null;
            try {
                bitmapData32 = bitmap32.LockBits(rct, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

                if (!_SinglePass) {
                    ProcessPixels(bitmapData32, bitmapWidth, bitmapHeight);
                } //if

                // Palette returns a copy, so the edited palette only takes effect once it is
                // assigned back. This must run after the pixel pass and before CopyIndexedPixels,
                // because the index lookups rely on the numbering done here.
                destination.Palette = this.ConfigurePalette (destination.Palette);
                this.CopyIndexedPixels(bitmapData32, destination, bitmapWidth, bitmapHeight, rct);
            } finally {
                bitmap32.UnlockBits(bitmapData32);
                bitmap32.Dispose();
            } //try

            return destination;
		} //ConvertToIndexed

		/// <summary>
		/// Walks every pixel row by row and hands each one to TransformPixel in place.
		/// </summary>
		protected virtual unsafe void ProcessPixels(BitmapData sourceData, int width, int height) 
        {
            byte* src = (byte*) sourceData.Scan0.ToPointer();    
            PixelUnion* pSrc;
            
            for (int line = 0; line < height; line++) {                 
                pSrc = (PixelUnion*) src;                

                for (int pix = 0; pix < width; pix++) {
                    TransformPixel(pSrc);
                    pSrc++;
                } //for pix

                // Rows are stepped by Stride rather than by width times four, because each row may
                // be padded.
                src += sourceData.Stride;
            } //for Line         		
        } //ProcessPixels

		/// <summary>
		/// Locks the destination for writing and stores one palette byte per pixel. The last
		/// looked-up colour and its index are remembered, so a run of equal pixels costs a single
		/// GetPaletteIndex call; for example, a row of 100 identical pixels triggers one lookup,
		/// not 100.
		/// </summary>
		protected virtual unsafe void CopyIndexedPixels(BitmapData sourceData, Bitmap destination, 
                                              int width, int height, Rectangle imageBounds) 
        {
            BitmapData destinationData = null;

            try
            {
                destinationData = destination.LockBits(imageBounds, ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);

                byte* src = (byte*) sourceData.Scan0.ToPointer();
                byte* dst = (byte*) destinationData.Scan0.ToPointer();

                PixelUnion* pSrc, pSrcRef;
                byte*  pDst;

                byte palIdx;

                pSrc = pSrcRef = (PixelUnion*) src;
                pDst = dst;

                // Seeds the remembered colour with the first pixel, so the comparison inside the
                // loop has a valid reference from the start.
                palIdx = this.GetPaletteIndex(pSrc);
                *pDst = palIdx;

                for (int line = 0; line < height; line++) {
                    pSrc = (PixelUnion*) src;
                    pDst = dst;

                    for (int pix = 0; pix < width; pix++)
                    {
                        // Comparing the whole 32-bit value checks all four channels at once.
                        if (pSrcRef->Argb != pSrc->Argb)
                        {
                            palIdx = this.GetPaletteIndex(pSrc);
                            pSrcRef = pSrc;
                        } //if

                        *pDst = palIdx;
                        pSrc++;
                        pDst++;
                    } //for pix

                    src += sourceData.Stride;
                    // Destination rows are one byte per pixel and have their own padded stride.
                    dst += destinationData.Stride;
                } //for Line
            } finally {            
                destination.UnlockBits(destinationData);
            } //try
		} //CopyIndexedPixels

		/// <summary>
		/// The default does nothing; subclasses override it to gather pixel statistics in the first
		/// pass.
		/// </summary>
		protected virtual  unsafe void TransformPixel (PixelUnion* pixel) {
		} //TransformPixel

		/// <summary>
		/// The default maps every pixel to entry 0.
		/// </summary>
		protected virtual unsafe byte GetPaletteIndex (PixelUnion* pixel) {
			return 0;
		} //GetPaletteIndex

		/// <summary>
		/// Receives the destination's current palette and must return it with the entries filled
		/// in.
		/// </summary>
		protected abstract ColorPalette ConfigurePalette (ColorPalette palette);

		/// <summary>
		/// The four bytes overlay Argb. On a little-endian machine, the bytes Blue, Green, Red,
		/// Alpha in memory read as 0xAARRGGBB, which is the order 32bppArgb pixels are stored in.
		/// This lets Argb be compared as one value.
		/// </summary>
		[StructLayout(LayoutKind.Explicit)]
		public struct PixelUnion{
			[FieldOffset(0)]public byte Blue;
			[FieldOffset(1)]public byte Green;
			[FieldOffset(2)]public byte Red;
			[FieldOffset(3)]public byte Alpha;

			[FieldOffset(0)]public int Argb;
		} //PixelUnion
	} //abstract class PaletteConverter


	public sealed partial class PaletteReducer : PaletteConverter {
		/// <summary>
		/// Octree of every colour seen: built in the pixel pass, then reduced and numbered in
		/// ConfigurePalette.
		/// </summary>
		public ColorTree                Tree;    
		/// <summary>
		/// Palette slot reserved for fully transparent pixels. It equals maxColors, so the tree
		/// colours take the slots below it.
		/// </summary>
		private int                    _TransparentIndex;
    
		public PaletteReducer ( int maxColors, int maxColorBits) : base (false) {
            // maxColors above 255 is rejected because index maxColors must still fit in the
            // 256-entry palette as the transparent slot.
            if (maxColors > 0xff) 
                throw new ArgumentOutOfRangeException(ResourceStrings.pk(-1027685506), maxColors, ResourceStrings.pk(-1027685490));
            else if (maxColorBits < 1 | maxColorBits > 8) 
                throw new ArgumentOutOfRangeException(ResourceStrings.pk(-1027685443), maxColorBits, ResourceStrings.pk(-1027685432));

            // maxColorBits is the tree depth, meaning how many high bits of each channel tell
            // colours apart; with 5, colours that share their top five bits in every channel land
            // in the same leaf.
            Tree              = new ColorTree(maxColorBits);
            _TransparentIndex = maxColors;
		} //new PaletteReducer

		protected override unsafe void TransformPixel(PixelUnion *pixel) {        
            Tree.AddColor(pixel);        
        } //TransformPixel

		/// <summary>
		/// Pixels with zero alpha skip the tree and get the transparent slot. Any other pixel is
		/// looked up by red, green and blue alone, ignoring alpha.
		/// </summary>
		protected override unsafe byte GetPaletteIndex(PixelUnion* pixel) {
            byte result = (byte) _TransparentIndex;

            if (pixel->Alpha > 0) {
                result = (byte) Tree.GetPaletteIndex(pixel);
            }

            return result;
        } //GetPaletteIndex

		protected override ColorPalette ConfigurePalette(ColorPalette palette) {
            // Asks for one slot fewer than the transparent index. For example, with maxColors 16
            // the tree is reduced to at most 15 leaves numbered from 0, and slot 16 becomes
            // transparent black.
            ArrayList pal = Tree.GetPalette(_TransparentIndex - 1);
            
            for (int i = 0; i < pal.Count; i++) {
                palette.Entries[i] = (Color) pal[i];
            } //for i

            palette.Entries[_TransparentIndex] = Color.FromArgb(0, 0, 0, 0);            

            return (palette);
		} //ConfigurePalette

		#region octree
        public sealed partial class ColorTree {
            private ColorTreeNode    _Root;
            private int              _LeafCount;
            /// <summary>
            /// Per depth, a list linked through each node's _Next of the non-leaf nodes created at
            /// that depth, newest first. Nine slots cover depths 0 to 8.
            /// </summary>
            private ColorTreeNode[]  _ReducibleNodes;
            private int              _MaxColorBits;
            /// <summary>
            /// Leaf reached by the last descent, with _PreviousColor holding the ARGB value that
            /// led there.
            /// </summary>
            private ColorTreeNode    _PreviousNode;
            private int              _PreviousColor;

            public ColorTree(int maxColorBits) {
                _MaxColorBits   = maxColorBits;
                _LeafCount      = 0;
                _ReducibleNodes = new ColorTreeNode[9];
                _Root           = new ColorTreeNode(0, _MaxColorBits, this);
                _PreviousColor  = 0;
                _PreviousNode   = null;
            } //new ColorTree

            /// <summary>
            /// A run of equal pixels goes straight to the leaf found for the first of them.
            /// </summary>
            public unsafe void AddColor(PixelUnion* pixel) {
                if (_PreviousNode != null && _PreviousColor == pixel->Argb) {
                    _PreviousNode.Increment(pixel);
                } else {
                    _PreviousColor = pixel->Argb;
                    _Root.AddColor(pixel, _MaxColorBits, 0, this);
                } //if
            } //AddColor

            public unsafe int GetPaletteIndex(PixelUnion* pixel) {
                return _Root.GetPaletteIndex(pixel, 0);
            } //GetPaletteIndex

            /// <summary>
            /// Merges the deepest nodes into their parents until at most colorCount leaves are left,
            /// then numbers the leaves in tree order and returns their average colours.
            /// </summary>
            public ArrayList GetPalette(int colorCount) {
                while (_LeafCount > colorCount) {
                    Reduce();
                } //while

                ArrayList palette = new ArrayList(_LeafCount);
                int       index   = 0;

                _Root.ConstructPalette(palette, ref index);
                return palette;
            } //GetPalette

            /// <summary>
            /// Folds the first node of the deepest list that still has one, starting just above the
            /// leaves. Going deepest first keeps the children of the folded node all leaves,
            /// because every node below it was folded earlier. Level 0, the root, is used when
            /// nothing deeper is left.
            /// </summary>
            private void Reduce() {
                int level = _MaxColorBits - 1;

                while (level > 0 && _ReducibleNodes[level] == null) {
                    level--;
                } //while

                ColorTreeNode node      = _ReducibleNodes[level];
                // The node is unlinked before it becomes a leaf, so it is never picked again.
                _ReducibleNodes[level]  = node.GetNext();
                _LeafCount             -= node.Reduce();
                // The remembered leaf may have been merged away.
                _PreviousNode           = null;
            } //Reduce

            private ColorTreeNode[] GetLevels() {
                return _ReducibleNodes;
            } //GetLevels

            public int GetLeafCount() {
                return _LeafCount;
            } //GetLeafCount

            public void SetLeafCount(int leafCount) {
                _LeafCount = leafCount;
            } //SetLeafCount

            /// <summary>
            /// Bit tested at each depth: depth 0 looks at the top bit of each channel and depth 7
            /// at the lowest.
            /// </summary>
            private static int[] _Mask = 
            { 
                0x80, 0x40, 0x20, 0x10, 0x08, 0x04, 0x02, 0x01
            };    

            /// <summary>
            /// A node either holds up to eight children or, as a leaf, sums the channels of its
            /// pixels so that their average becomes one palette colour.
            /// </summary>
            protected sealed class ColorTreeNode {
                private  bool              _Leaf;
                private  int               _PixelCount;
                private  int               _RedSum;
                private  int               _GreenSum;
                private  int               _BlueSum;
                private  ColorTreeNode[]   _Children;
                private  ColorTreeNode     _Next;
                private  int               _PaletteIndex;
 
                public unsafe ColorTreeNode(int level, int colorBits, ColorTree tree) {
                    // A node created at the full depth is a leaf. Leaves are counted here on
                    // creation, while Reduce accounts for leaves that appear by folding.
                    _Leaf       = (level == colorBits);    
                    _RedSum     = _GreenSum = _BlueSum = 0;
                    _PixelCount = 0;

                    if (_Leaf) {
                        tree.SetLeafCount(tree.GetLeafCount() + 1);

                        _Next     = null;
                        _Children = null;
                    } else {
                        // Non-leaf nodes push themselves onto the reducible list for their depth.
                        _Next = tree.GetLevels()[level]; //set the next link
                        tree.GetLevels()[level] = this;  //set myself as the first

                        _Children = new ColorTreeNode[8];
                    } //if
                } //new ColorTreeNode

                /// <summary>
                /// The child is chosen by the red, green and blue bits at this depth, as 4, 2 and 1.
                /// </summary>
                private static unsafe int ChildIndex(PixelUnion* pixel, int level) {
                    // For example, at depth 0 (mask 0x80), red 200, green 100 and blue 130 give 4
                    // | 0 | 1 = child 5.
                    int mask = _Mask[level];

                    return ((pixel->Red & mask) != 0 ? 4 : 0) | ((pixel->Green & mask) != 0 ? 2 : 0) | ((pixel->Blue & mask) != 0 ? 1 : 0);
                } //ChildIndex

                public unsafe void AddColor(PixelUnion* pixel, int colorBits, int level, ColorTree tree) {
                    if (_Leaf) {
                        Increment(pixel);
                        // Remembers this leaf so that the tree can add the same colour again
                        // without descending.
                        tree._PreviousNode = this;
                    } else {
                        int index = ChildIndex(pixel, level);

                        if (_Children[index] == null) {
                            _Children[index] = new ColorTreeNode(level + 1, colorBits, tree);
                        } //if

                        _Children[index].AddColor(pixel, colorBits, level + 1, tree);
                    } //if
                } //AddColor

                public unsafe void Increment(PixelUnion* pixel) {
                    _PixelCount++;
                    _RedSum   += pixel->Red;
                    _GreenSum += pixel->Green;
                    _BlueSum  += pixel->Blue;
                } //Increment

                public ColorTreeNode GetNext() {
                    return _Next;
                } //GetNext

                /// <summary>
                /// Folds the children, which are all leaves by now, into this node and returns how
                /// many leaves fewer the tree has.
                /// </summary>
                public int Reduce() {
                    int children = 0;

                    for (int i = 0; i < 8; i++) {
                        if (_Children[i] != null) {
                            _RedSum     += _Children[i]._RedSum;
                            _GreenSum   += _Children[i]._GreenSum;
                            _BlueSum    += _Children[i]._BlueSum;
                            _PixelCount += _Children[i]._PixelCount;
                            _Children[i] = null;
                            children++;
                        } //if
                    } //for i

                    _Leaf = true;
                    // A node with three children turns three leaves into one, so the tree has two
                    // fewer leaves: children minus one.
                    return children - 1;
                } //Reduce

                public void ConstructPalette(ArrayList palette, ref int index) {
                    if (_Leaf) {
                        // Leaves are numbered depth-first over children 0 to 7, which matches
                        // their positions in the palette list.
                        _PaletteIndex = index++;
                        // Each channel is the integer average; for example, a red sum of 300 over
                        // 4 pixels gives 75.
                        palette.Add(Color.FromArgb(_RedSum / _PixelCount, _GreenSum / _PixelCount, _BlueSum / _PixelCount));
                    } else {
                        for (int i = 0; i < 8; i++) {
                            if (_Children[i] != null) {
                                _Children[i].ConstructPalette(palette, ref index);
                            } //if
                        } //for i
                    } //if
                } //ConstructPalette

                /// <summary>
                /// Follows the same child path AddColor took and stops at the first leaf, which may
                /// be a folded node higher up. It relies on the colour having been added in the
                /// pixel pass, so that each child on the path exists.
                /// </summary>
                public unsafe int GetPaletteIndex(PixelUnion* pixel, int level) {
                    if (_Leaf) {
                        return _PaletteIndex;
                    } //if

                    return _Children[ChildIndex(pixel, level)].GetPaletteIndex(pixel, level + 1);
                } //GetPaletteIndex
            } //ColorTreeNode
        } //ColorTree

		#endregion octree
	} //class PaletteReducer
