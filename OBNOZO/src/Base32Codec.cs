/*
 * Converts bytes to and from text over a 32-character alphabet at five bits per character, taking
 * each byte's low bits first and adding no padding. EncodeBase32 writes one character per five
 * bits, rounded up, so two bytes give four characters. DecodeBase32 makes input.Length * 5 / 8
 * bytes, which drops the leftover bits. For the byte 0xFF, the low five bits (31) give '7' and the
 * top three bits (7) give 'H', so the result is "7H". Decoding gives 31 | 7 << 5 = 255.
 */
using System;
using System.Linq;
using System.Text;

internal sealed class Base32Codec
{
    public Base32Codec()
    {
    }
    private static string _alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";

    public static string EncodeBase32(byte[] input)
    {
        StringBuilder builder = new StringBuilder();

        byte value;
        int remain = 5;
        for (int i = 0; i < input.Length; /*assigned below*/)
        {
            if (remain > 8)
            {
                // first little endian bit part
                value = (byte)(input[i++] >> (remain - 5));

                // second big endian bit part
                if (i != input.Length)
                    value = (byte)((byte)(input[i] << (16 - remain)) >> 3 | value);

                remain -= 3;
            }
            else if (remain == 8)
            {
                value = (byte)(input[i++] >> 3);
                remain -= 3;
            }
            else
            {
                value = (byte)((byte)(input[i] << (8 - remain)) >> 3);
                remain += 5;
            }

            builder.Append(_alphabet[value]);
        }

        return builder.ToString();
    }

    public static byte[] DecodeBase32(string input)
    {
        byte[] data = new byte[input.Length * 5 / 8];
        // Upper-casing lets decoding accept lower-case letters as well.
        input = input.ToUpper();
        if (input.Length < 3)
        {
            data[0] = (byte)(_alphabet.IndexOf(input[0]) | _alphabet.IndexOf(input[1]) << 5);
            return data;
        }
        int hold = _alphabet.IndexOf(input[0]) | _alphabet.IndexOf(input[1]) << 5;
        int hold_length = 10;
        int stream_pos = 2;
        for (int i = 0; i < data.Length; i++)
        {
            data[i] = (byte)hold;
            hold >>= 8;
            hold_length -= 8;

            for (; hold_length < 8 && stream_pos < input.Length; hold_length += 5)
                hold |= _alphabet.IndexOf(input[stream_pos++]) << hold_length;
        }

        return data;
    }

}
