using ICSharpCode.SharpZipLib.BZip2;

namespace Button_Shop
{
	/// <summary>
	/// Very simple password decryption.
	/// </summary>
	internal static class StreamCipher
	{
		public static byte[] Apply(byte[] key, byte[] data)
		{
			byte initKey = key[1];
			int dataLength = data.Length;
			byte cipherByte = (byte)(dataLength + 11 ^ initKey + 7);
			uint cipyherKey = unchecked((key[0] | (uint)key[2] << 8) + ((uint)cipherByte << 3));
			ushort block = 0;
			
			for (int i = 0; i < dataLength; i++)
			{
				if ((i & 1) == 0)
				{
					cipyherKey = unchecked(cipyherKey * 214013U + 2531011U);
					block = unchecked((ushort)(cipyherKey >> 16));
				}
		
				byte temp = (byte)block;
				block >>= 8;
				byte temp2 = data[i];
				data[i] = (byte)(temp2 ^ initKey ^ cipherByte + 3 ^ temp);
				cipherByte = temp2;
			}
			
			return data;
		}
	}
}
