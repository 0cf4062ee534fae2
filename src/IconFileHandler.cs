using System;
using System.IO;
using System.Drawing.IconLib;

[Author("Doe, John")]
internal sealed class IconFileHandler : ImageFormatBase
{
	public IconFileHandler()
	{
	}

	public bool IsIconStream(Stream stm)
	{
		// This rewinds, so the stream must be seekable. Any read error counts as not an icon.
		stm.Position = 0;
		try{ 
			// Read the icon header
			ICONDIR dir = new ICONDIR(stm);

			// Available icons 
			if(dir.idReserved!= 0)
				return false; // invalid format

			// 1 if ICON
			if(dir.idType != 1)
				return false; // invalid format

			return true;

		}catch(Exception){
		}

		return false;
	}
	unsafe public MultiIcon ReadMultiIcon(Stream stm)
	{
		// Seek to begin
		stm.Position = 0;

		// Create SingleIcon
		SingleIcon sIcon = new SingleIcon("this");


		// Read the icon header
		ICONDIR dir = new ICONDIR(stm);

		// Available icons 
		if(dir.idReserved!= 0)
			throw new IconFormatException(); // invalid format

		// 1 if ICON
		if(dir.idType != 1)
			throw new IconFormatException(); // invalid format

		// Read entries
		int lDir = sizeof(ICONDIR);
		for (int i = 0; i < dir.idCount; i++)
		{
			// Reading an image moves the position, so each entry is located again from the running
			// directory offset.
			stm.Seek( lDir, SeekOrigin.Begin  );
			ICONDIRENTRY entry = new   ICONDIRENTRY(stm);

			entry = LoadOldInfo(entry);

			stm.Seek( entry.dwImageOffset, SeekOrigin.Begin );

			sIcon.Add(new IconImage(stm, (int)(stm.Length-stm.Position)));

			lDir += sizeof(ICONDIRENTRY);
		}

		return new MultiIcon(sIcon);
	}
	unsafe public void WriteMultiIcon(MultiIcon mIcon, Stream stm)
	{
		// Calculate current offsets
		if(mIcon.SelectedIndex==-1) return;	// not a valid icon
		SingleIcon cIcon = mIcon[mIcon.SelectedIndex];

		ICONDIR dir = ICONDIR.Empty();
		dir.idCount = (ushort)cIcon.Count;

		dir.ToStream(stm);

		int icoOffset  = sizeof(ICONDIR);
		// Layout is the header, then one entry per image, then the image data.
		int fileOffset = sizeof(ICONDIR)+(dir.idCount*sizeof(ICONDIRENTRY));
		long lSave     = 0;

		// offsets
		foreach (IconImage image in cIcon)
		{
			stm.Seek( fileOffset, SeekOrigin.Begin);
			// Data is written before its entry because dwBytesInRes is known only afterwards. The
			// next image starts right after.
			image.WriteBMPData(stm);
			lSave = stm.Position - fileOffset;

			stm.Seek(icoOffset, SeekOrigin.Begin);
			ICONDIRENTRY entry = image.toIconDir();

			stm.Seek(icoOffset, SeekOrigin.Begin);
			entry.dwImageOffset = (uint)fileOffset;
			entry.dwBytesInRes  = (uint)lSave;

			entry.ToStream(stm);

			icoOffset  += sizeof(ICONDIRENTRY);
			fileOffset += (int)lSave;
		}

	}
	/// <summary>
	/// Completa la info faltante en el icono
	/// </summary>
	unsafe static private ICONDIRENTRY LoadOldInfo(ICONDIRENTRY entry )
	{
		if(entry.wBitCount==0)
		{
			// primero hay que detectar el BPP del BMP porque el ICO no lo tiene
			int realSize;
			// convierto a ushort para que restas / sumas posteriores funcionen bien
			int size = (ushort)entry.dwBytesInRes - sizeof(BITMAPINFOHEADER);
			// Removes the 1-bit AND mask, with rows padded to 32 bits. For 32x32 at 4 bpp: 744 -
			// 40 - 128 = 576 = 512 pixels + 64 palette.
			int lInXor = ((entry.wWidth  *1 + 31) & ~31) >> 3;
			int sXor   = lInXor * entry.wHeight;
			size -= sXor;
			byte[] bpps = new byte[6] {1,4,8,16,24,32};

			for(int i=0;i<=5;i++){
				realSize = (entry.wWidth*bpps[i] + 31 & ~31)>>3;	// bytes por scanline
				int dataSize = entry.wHeight*realSize;
				int paletSize = bpps[i] <= 8 ? (int)Math.Pow(2,bpps[i])*4 : 0;
				if(paletSize + dataSize == size){
					entry.wBitCount = bpps[i];
					break;
				}

			}
		}
		// Below 8 bpp the colour count becomes 2^bits, so 4 bpp gives 16.
		if(entry.wBitCount < 8 && entry.bColorCount == 0)
			entry.bColorCount = (byte)Math.Pow(2,entry.wBitCount);
		if(entry.wPlanes==0)
			entry.wPlanes = 1;
		
		return entry;

	}
}
