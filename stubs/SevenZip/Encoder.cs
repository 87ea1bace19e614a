/*
 * Stand-in for the LZMA SDK's encoder (SevenZip.Compression.LZMA.Encoder), which no served package
 * holds: only the members SevenZipHelper calls, handing the work on to SharpCompress's LZMA
 * encoder. WriteCoderProperties writes the 5-byte properties header of the LZMA-alone layout,
 * Code the raw LZMA stream with no end marker.
 */
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace SevenZip.Compression.LZMA
{
    public class Encoder
    {
        private readonly LzmaEncoderProperties properties = new LzmaEncoderProperties();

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
