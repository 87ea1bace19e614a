/*
 * Decodes Ascii85 text into bytes: each group of five characters becomes a base-85 number written
 * as four big-endian bytes, and a trailing partial group is padded and cut down.
 */
using System;
using System.IO;

internal static class Ascii85Decoder
{
    private static readonly uint[] Pow85 = new uint[] { 52200625, 614125, 7225, 85, 1 };

    public static byte[] Decode(string value)
    {
        if (value == null)
            throw new Exception();

        using (var ms = new MemoryStream(value.Length * 4 / 5))
        {
            int i = 0;
            uint tuple = 0;

            foreach (char c in value)
            {
                // 'z' stands for four zero bytes only at a group start; tuple is zero there, so
                // WriteBytes emits 0,0,0,0.
                if (c == 'z' && i == 0)
                {
                    WriteBytes(ms, tuple, 0);
                    continue;
                }
                else if (c < '!' || c > 'u')
                {
                    throw new Exception();
                }

                // checked makes a group whose value exceeds uint.MaxValue throw OverflowException;
                // whitespace is rejected by the range test above.
                tuple = checked(tuple + Pow85[i++] * (uint)(c - '!'));

                if (i == 5)
                {
                    WriteBytes(ms, tuple, 0);
                    i = 0;
                    tuple = 0;
                }
            }

            if (i == 1)
            {
                throw new Exception();
            }

            // Missing digits are padded with 84 ('u') and only i-1 bytes are kept; e.g. "!!" gives
            // 84*(7225+85+1)=614124, whose top byte 0 is the single output.
            if (i > 1)
            {
                for (int j = i; j < 5; j++)
                    tuple = checked(tuple + Pow85[j] * 84u);
                WriteBytes(ms, tuple, 5 - i);
            }

            return ms.ToArray();
        }
    }

    private static void WriteBytes(Stream ms, uint tuple, int clearBytes)
    {
        ms.WriteByte((byte)(tuple >> 24));

        if (clearBytes == 3)
            return;

        ms.WriteByte((byte)((tuple >> 16) & 0xff));

        if (clearBytes == 2)
            return;

        ms.WriteByte((byte)((tuple >> 8) & 0xff));

        if (clearBytes == 1)
            return;

        ms.WriteByte((byte)(tuple & 0xff));
    }
}
