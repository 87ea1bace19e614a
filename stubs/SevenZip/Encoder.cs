/*
 * Stand-in for the LZMA SDK's encoder (SevenZip.Compression.LZMA.Encoder), which no served package
 * holds: only the members SevenZipHelper calls, handing the work on to SharpCompress's LZMA
 * encoder. SetCoderProperties takes the dictionary size, fast bytes and end marker (SharpCompress
 * sets the other properties to the values SevenZipHelper gives them). WriteCoderProperties writes
 * the 5-byte properties header of the LZMA-alone layout, Code the raw LZMA stream.
 */
using System;
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace SevenZip.Compression.LZMA
{
    public class Encoder
    {
        private LzmaEncoderProperties properties = new LzmaEncoderProperties();

        public void SetCoderProperties(CoderPropID[] propIDs, object[] properties)
        {
            this.properties = new LzmaEncoderProperties(
                (bool)properties[Array.IndexOf(propIDs, CoderPropID.EndMarker)],
                (int)properties[Array.IndexOf(propIDs, CoderPropID.DictionarySize)],
                (int)properties[Array.IndexOf(propIDs, CoderPropID.NumFastBytes)]);
        }

        public void WriteCoderProperties(Stream outStream)
        {
            byte[] header = new LzmaStream(properties, false, Stream.Null).Properties;
            outStream.Write(header, 0, header.Length);
        }

        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, object progress)
        {
            using (LzmaStream encoder = new LzmaStream(properties, false, outStream))
            {
                inStream.CopyTo(encoder);
            }
        }
    }
}
