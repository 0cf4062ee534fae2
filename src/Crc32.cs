using System;
using System.Text;

/// <summary>
/// The standard CRC-32 (polynomial 0xEDB88320, reflected, starting from and finally xored with
/// 0xFFFFFFFF); "123456789" gives 0xCBF43926.
/// </summary>
public sealed class Crc32
{
    private static readonly uint[] _Table = CreateTable();

    private static uint[] CreateTable()
    {
        uint[] table = new uint[256];
        for (uint i = 0; i < 256; i++)
        {
            uint value = i;
            for (int bit = 0; bit < 8; bit++)
            {
                value = (value & 1) != 0 ? (value >> 1) ^ 0xEDB88320 : value >> 1;
            }
            table[i] = value;
        }
        return table;
    }

    /// <summary>
    /// The text is taken as UTF-8 bytes.
    /// </summary>
    public uint ComputeChecksum(string text)
    {
        uint crc = 0xFFFFFFFF;
        foreach (byte b in Encoding.UTF8.GetBytes(text))
        {
            crc = (crc >> 8) ^ _Table[(crc ^ b) & 0xFF];
        }
        return ~crc;
    }
}
