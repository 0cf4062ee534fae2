using System;
using System.IO;

public sealed class LzwEncoder
{
    private static readonly int EOF = -1;
    private static readonly int BITS = 12;
    private static readonly int HSIZE = 5003;

    private int Width;
    private int Height;
    private byte[] Data;
    private int InitBits;

    private int n_bits;
    private int maxbits = BITS;
    private int maxcode;
    private int maxmaxcode = 1 << BITS;

    private int cur_accum = 0;
    private int cur_bits = 0;
    private int[] htab = new int[HSIZE];
    private int[] codetab = new int[HSIZE];
    private int free_ent = 0;

    private int hsize = HSIZE;

    private int DataPos;

    private bool clear_flg;

    private int g_init_bits;

    private int ClearCode;
    private int EOFCode;

    private int a_count;

    private int remaining;
    
    private int[] masks = new int[] 
    { 0, 1, 3, 7, 15, 31, 63, 127, 255, 511, 1023, 2047, 4095, 8191, 16383,
                            32767, 65535 };

    private byte[] accum = new byte[256];


    public LzwEncoder(int w, int h, byte[] data, int init_bits)
    {
        Width = w;
        Height = h;
        Data = data;
        // The stored code size is never below 2.
        InitBits = Math.Max(2, init_bits);
    }

    /// <summary>
    /// Clears the code table and writes a clear code.
    /// </summary>
    private void cl_block(System.IO.Stream outs)
    {
        cl_hash(hsize);
        free_ent = ClearCode + 2;
        clear_flg = true;

        output(ClearCode, outs);
    }

    ///
    ///	 Clear out the hash table
    ///
    private void cl_hash(int hsize)
    {
        for (int i = 0; i < hsize; ++i)
        {
            htab[i] = -1;
        }
    }

    private void output(int code, System.IO.Stream outs)
    {
        // Masking drops bits already written out, so old high bits cannot mix into the new code.
        cur_accum &= masks[cur_bits];

        if (cur_bits > 0)
        {
            cur_accum |= (code << cur_bits);
        }
        else
        {
            cur_accum = code;
        }

        cur_bits += n_bits;

        while (cur_bits >= 8)
        {
            char_out((byte)(cur_accum & 0xff), outs);
            cur_accum >>= 8;
            cur_bits -= 8;
        }

        // If the next entry is going to be too big for the code size,
        // then increase it, if possible.
        if (free_ent > maxcode || clear_flg)
        {
            if (clear_flg)
            {
                // After a clear code, the code width drops back to the starting width.
                maxcode = MaxCode(n_bits = g_init_bits);
                clear_flg = false;
            }
            else
            {
                ++n_bits;
                // At 12 bits the limit becomes 4096, so codes never widen past 12 bits; the full
                // table then triggers cl_block instead.
                if (n_bits == maxbits)
                {
                    maxcode = maxmaxcode;
                }
                else
                {
                    maxcode = MaxCode(n_bits);
                }
            }
        }

        if (code == EOFCode)
        {
            // At EOF, write the rest of the buffer.
            while (cur_bits > 0)
            {
                char_out((byte)(cur_accum & 0xff), outs);
                cur_accum >>= 8;
                cur_bits -= 8;
            }

            flush_char(outs);
        }
    }

    public void Encode(System.IO.Stream os)
    {
        os.WriteByte(Convert.ToByte(InitBits));// write "initial code size" byte

        remaining = Width * Height; // reset navigation variables
        DataPos = 0;

        // Codes start one bit wider than the stated size because the clear and end codes sit just
        // above the pixel values. With size 8, clear is 256, end is 257, and the first codes are 9
        // bits.
        Compress(InitBits + 1, os); // compress and write the pixel data

        // A zero-length packet marks the end of the image data.
        os.WriteByte(0);// write block terminator
    }
    
    /// <summary>
    /// Flush the packet to disk, and reset the accumulator
    /// </summary>
    private void flush_char(System.IO.Stream outs)
    {
        if (a_count > 0)
        {
            outs.WriteByte(Convert.ToByte(a_count));
            outs.Write(accum, 0, a_count);
            a_count = 0;
        }
    }

    private int MaxCode(int n_bits)
    {
        return (1 << n_bits) - 1;
    }

    private int nextPixel()
    {
        if (remaining == 0)
            return EOF;

        --remaining;

        // Data must hold at least Width * Height bytes.
        return Data[DataPos++] & 0xff;
    }

    /// <summary>
    /// Compresses the pixel data and writes the codes to the stream.
    /// </summary>
    private void Compress(int init_bits, System.IO.Stream outs)
    {
        int fcode;
        int i;
        int c;
        int ent;
        int disp;
        int hsize_reg;
        int hshift;

        //
        // Set up the globals: g_init_bits - initial number of bits
        //
        g_init_bits = init_bits;

        // Set up the necessary values
        clear_flg = false;
        n_bits = g_init_bits;
        maxcode = MaxCode(n_bits);

        ClearCode = 1 << (init_bits - 1);
        EOFCode = ClearCode + 1;
        free_ent = ClearCode + 2;

        a_count = 0; // clear packet

        ent = nextPixel();

        hshift = 0;
        // With hsize 5003 the loop runs four times, so hshift is 4 and each probe index is (c <<
        // 4) ^ ent. That value stays below 4096, inside the 5003-slot table.
        for (fcode = hsize; fcode < 65536; fcode *= 2)
            ++hshift;
        hshift = 8 - hshift; // set hash code range bound

        hsize_reg = hsize;
        cl_hash(hsize_reg); // clear hash table

        output(ClearCode, outs);

        while ((c = nextPixel()) != EOF)
        {
            // The key packs the pixel above the 12 bits of the prefix code. Prefix codes stay
            // below 4096, so every (prefix, pixel) pair gets a distinct key.
            fcode = (c << maxbits) + ent;
            i = (c << hshift) ^ ent; /* xor hashing */

            if (htab[i] == fcode)
            {
                ent = codetab[i];
                continue;
            }
            else if (htab[i] >= 0)
            { /* non-empty slot */
                // The probe step is hsize minus the index. Slot 0 would give a full-table step
                // back onto itself, so step 1 is used there.
                disp = hsize_reg - i; /* secondary hash (after G. Knott) */
                if (i == 0)
                    disp = 1;
                bool found = false;
                do
                {
                    if ((i -= disp) < 0)
                        i += hsize_reg;

                    if (htab[i] == fcode)
                    {
                        ent = codetab[i];
                        found = true;
                        break;
                    }
                }
                while (htab[i] >= 0);
                if (found)
                    continue;
            }

            output(ent, outs);
            ent = c;
            if (free_ent < maxmaxcode)
            {
                codetab[i] = free_ent++; /* code -> hashtable */
                htab[i] = fcode;
            }
            else
                cl_block(outs);
        }

        // Put out the final code.
        output(ent, outs);
        output(EOFCode, outs);
    }

    /// <summary>
    /// Add a character to the end of the current packet, and if it is 254
    /// characters, flush the packet to disk.
    /// </summary>
    private void char_out(byte c, System.IO.Stream outs)
    {
        accum[a_count++] = c;
        // Each packet holds at most 254 bytes, and flush_char writes its length byte in front of
        // it.
        if (a_count >= 254)
            flush_char(outs);
    }
}
