/*
 * Rewrites a byte array in place and returns that same array, mixing each byte with key bytes 0 to
 * 2, the data length, a generated keystream and the previous input byte.
 */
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
			// Addition binds before ^, so with a data length of 5 and initKey 0 this is (5+11) ^
			// (0+7) = 16 ^ 7 = 23.
			byte cipherByte = (byte)(dataLength + 11 ^ initKey + 7);
			uint cipherKey = unchecked((key[0] | (uint)key[2] << 8) + ((uint)cipherByte << 3));
			ushort block = 0;
			
			for (int i = 0; i < dataLength; i++)
			{
				if ((i & 1) == 0)
				{
					cipherKey = unchecked(cipherKey * 214013U + 2531011U);
					block = unchecked((ushort)(cipherKey >> 16));
				}
		
				byte keyByte = (byte)block;
				block >>= 8;
				byte inputByte = data[i];
				// Each 16-bit block serves two bytes, low byte first, and the previous input byte
				// plus 3 is mixed in before being replaced by the current one.
				data[i] = (byte)(inputByte ^ initKey ^ cipherByte + 3 ^ keyByte);
				cipherByte = inputByte;
			}
			
			return data;
		}
	}
}
