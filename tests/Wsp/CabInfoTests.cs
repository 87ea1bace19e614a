/*
 * Round-trips files through the test CabWriter and the program's CabInfo reader, with the data
 * both compressed and stored, and checks that CabInfo rejects a file with no cabinet header.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using OBNOZO.Sdk.WSP.Cab;
using Xunit;

namespace OBNOZO.Tests.Wsp
{
    public class CabInfoTests
    {
        /// <summary>
        /// Files of an MSZIP cabinet come out under their folder paths with their bytes; the large
        /// file repeats itself so that later blocks refer back into earlier ones.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void UnpacksFilesUnderTheirFolders(bool compress)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // Five copies of the 20000-byte chunk, after the 11-byte manifest, make 100011 bytes.
            // That fills three 32768-byte blocks plus a fourth of 1707, so each compressed block
            // after the first uses its predecessor as a dictionary.
            byte[] chunk = Enumerable.Range(0, 20000).Select(i => (byte)((i * 7919) % 251)).ToArray();
            var files = new List<KeyValuePair<string, byte[]>>
            {
                new KeyValuePair<string, byte[]>("manifest.xml", Encoding.UTF8.GetBytes("<Solution/>")),
                new KeyValuePair<string, byte[]>(@"Feature1\Elements\big.bin", Enumerable.Repeat(chunk, 5).SelectMany(c => c).ToArray()),
                new KeyValuePair<string, byte[]>(@"Feature1\empty.txt", new byte[0]),
            };
            CabWriter.Write(folder + ".cab", files, compress);

            new CabInfo(folder + ".cab").Unpack(folder);

            foreach (var file in files)
            {
                // Cabinet names use backslashes, so they are converted to the local separator
                // before reading back.
                Assert.Equal(file.Value, File.ReadAllBytes(Path.Combine(folder, file.Key.Replace('\\', Path.DirectorySeparatorChar))));
            }
        }

        [Fact]
        public void RejectsAFileThatIsNoCabinet()
        {
            string file = Path.GetTempFileName();
            // Text that starts with PK instead of a cabinet header must fail with
            // InvalidDataException.
            File.WriteAllText(file, "PK not a cabinet");
            Assert.Throws<InvalidDataException>(() => new CabInfo(file).Unpack(file + ".out"));
        }
    }
}
