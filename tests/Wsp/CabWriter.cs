/*
 * Test helper: writes a single-folder cabinet. With compress set the folder is MSZIP: the data is
 * cut into 32 KB blocks and each block is deflated with the previous block as its preset
 * dictionary, so that its back references reach into the previous block as makecab's do.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ICSharpCode.SharpZipLib.Zip.Compression;

namespace OBNOZO.Tests.Wsp
{
    internal static class CabWriter
    {
        /// <summary>Writes the files (cabinet name with backslashes, content) to path.</summary>
        public static void Write(string path, IList<KeyValuePair<string, byte[]>> files, bool compress)
        {
            byte[] data = files.SelectMany(f => f.Value).ToArray();
            var blocks = new List<byte[]>();
            var sizes = new List<int>();
            byte[] previous = null;
            for (int offset = 0; offset < data.Length; offset += 32768)
            {
                byte[] block = data.Skip(offset).Take(32768).ToArray();
                blocks.Add(compress ? Deflate(block, previous) : block);
                sizes.Add(block.Length);
                previous = block;
            }

            var fileEntries = new MemoryStream();
            var w = new BinaryWriter(fileEntries);
            uint folderOffset = 0;
            foreach (var file in files)
            {
                w.Write((uint)file.Value.Length); w.Write(folderOffset); w.Write((ushort)0);
                w.Write((ushort)0); w.Write((ushort)0); w.Write((ushort)0x20);
                w.Write(Encoding.ASCII.GetBytes(file.Key)); w.Write((byte)0);
                folderOffset += (uint)file.Value.Length;
            }

            const int headerSize = 36, folderSize = 8;
            uint dataOffset = (uint)(headerSize + folderSize + fileEntries.Length);
            using (var cab = new BinaryWriter(File.Create(path)))
            {
                cab.Write(Encoding.ASCII.GetBytes("MSCF")); cab.Write(0u);
                cab.Write((uint)(dataOffset + blocks.Sum(b => 8 + b.Length))); cab.Write(0u);
                cab.Write((uint)(headerSize + folderSize)); cab.Write(0u);
                cab.Write((byte)3); cab.Write((byte)1); cab.Write((ushort)1); cab.Write((ushort)files.Count);
                cab.Write((ushort)0); cab.Write((ushort)0); cab.Write((ushort)0);
                cab.Write(dataOffset); cab.Write((ushort)blocks.Count); cab.Write((ushort)(compress ? 1 : 0));
                cab.Write(fileEntries.ToArray());
                for (int i = 0; i < blocks.Count; i++)
                {
                    cab.Write(0u); cab.Write((ushort)blocks[i].Length); cab.Write((ushort)sizes[i]); cab.Write(blocks[i]);
                }
            }
        }

        /// <summary>An MSZIP block: "CK" and the raw deflate stream, cut out of a zlib stream.</summary>
        private static byte[] Deflate(byte[] block, byte[] dictionary)
        {
            var deflater = new Deflater(Deflater.BEST_COMPRESSION, false);
            if (dictionary != null)
            {
                deflater.SetDictionary(dictionary);
            }
            deflater.SetInput(block);
            deflater.Finish();
            var output = new MemoryStream();
            var buffer = new byte[65536];
            while (!deflater.IsFinished)
            {
                output.Write(buffer, 0, deflater.Deflate(buffer));
            }
            byte[] zlib = output.ToArray();
            int header = dictionary == null ? 2 : 6;
            return Encoding.ASCII.GetBytes("CK").Concat(zlib.Skip(header).Take(zlib.Length - header - 4)).ToArray();
        }
    }
}
