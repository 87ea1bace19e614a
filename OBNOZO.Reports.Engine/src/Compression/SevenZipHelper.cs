/*
 * Compresses data with the LZMA encoder by way of temporary files. The byte overload writes the
 * input to one temp file, encodes it into another and reads the result back. The string overload
 * turns text into UTF-8 bytes, compresses them and returns Base64 text. The output holds the
 * encoder's property header, then the uncompressed length as 8 bytes, then the encoded stream.
 */
using System;
using System.Text;
using SevenZip.Compression.LZMA;
using SevenZip;
using System.IO;

namespace OBNOZO.Reports.Engine.Compression
{
    public static class SevenZipHelper
    {
        /// <summary>
        /// 1 &lt;&lt; 23 is 8,388,608 bytes, an 8 MiB dictionary.
        /// </summary>
        static Int32 dictionary = 1 << 23;
        static Boolean eos = false;
        static CoderPropID[] propIDs =  {
                       CoderPropID.DictionarySize,
                       CoderPropID.PosStateBits,
                       CoderPropID.LitContextBits,
                       CoderPropID.LitPosBits,
                       CoderPropID.Algorithm,
                       CoderPropID.NumFastBytes,
                       CoderPropID.MatchFinder,
                       CoderPropID.EndMarker
                   };
        /// <summary>
        /// Each value pairs with the CoderPropID at the same index. This array must stay below
        /// dictionary and eos, because static fields are initialised in text order.
        /// </summary>
        static object[] properties = {
                           dictionary,
                           2,
                           3,
                           0,
                           2,
                           128,
                           "bt4",
                           eos
                       };
        /// <summary>
        /// Compress a file using the 7z LZMA compression.
        /// </summary>
        /// <param name="inFile">A file to compress.</param>
        /// <param name="outFile">The compressed file.</param>
        static void Compress(string inFile, string outFile)
        {
            SevenZip.Compression.LZMA.Encoder encoder = new SevenZip.Compression.LZMA.Encoder();
            encoder.SetCoderProperties(propIDs, properties);
            FileStream fileStreamSource = new FileStream(inFile, FileMode.Open);
            FileStream fileStreamDestination = new FileStream(outFile, FileMode.Create);
            encoder.WriteCoderProperties(fileStreamDestination);
            // The length is a long, hence 8 bytes, written in the machine's byte order.
            fileStreamDestination.Write(BitConverter.GetBytes(fileStreamSource.Length), 0, 8);

            encoder.Code(fileStreamSource, fileStreamDestination, fileStreamSource.Length, -1, null);
            fileStreamDestination.Flush();
            fileStreamDestination.Close();
            fileStreamSource.Close();
        }

        public static byte[] Compress(byte[] inputBytes)
        {
            // GetTempFileName creates both files empty, so the inner Compress can open the source
            // and overwrite the destination.
            string tempSourceFile = Path.GetTempFileName();
            string tempDestinationFile = Path.GetTempFileName();

            File.WriteAllBytes(tempSourceFile, inputBytes);

            Compress(tempSourceFile, tempDestinationFile);

            byte[] bFile = File.ReadAllBytes(tempDestinationFile);

            // A failed delete is ignored and leaves that temp file behind; the compressed bytes
            // are still returned.
            try { File.Delete(tempSourceFile); }
            catch { }

            try { File.Delete(tempDestinationFile); }
            catch { }

            return bFile;
        }

        public static string Compress(string uncompressed)
        {
            // UTF-8 keeps every character; the report page's script decodes the unpacked bytes as UTF-8.
            var bytes = Encoding.UTF8.GetBytes(uncompressed);
            byte[] comp = Compress(bytes);
            return Convert.ToBase64String(comp);
        }

    }
}
