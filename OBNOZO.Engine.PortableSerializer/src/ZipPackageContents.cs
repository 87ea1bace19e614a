/*
 * An in-memory archive listing whose entries carry a folder, a file name and bytes; the list
 * starts empty. Path lookups join Folder and Filename by plain concatenation, so a non-empty
 * Folder needs a trailing forward slash, as in "Sol/Layouts/".
 */
using System.Collections.Generic;

namespace OBNOZO.Engine.PortableSerializer
{
    public class ZipPackageContents
    {
        public List<ZipPackageEntry> Files { get; set; }

        public ZipPackageContents()
        {
            this.Files = new List<ZipPackageEntry>();
        }
    }

    public class ZipPackageEntry
    {
        public string Filename { get; set; }
        public string Folder { get; set; }
        public byte[] Data { get; set; }
    }
}
