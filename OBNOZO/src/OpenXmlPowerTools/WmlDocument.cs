/*
 * Keeps a Word document as an in-memory byte array with an optional file name, taken from a file,
 * from a byte array or from another instance. GetWordprocessingDocument opens an editable Open XML
 * package over a new stream that holds a copy of those bytes. Save and SaveAs write the bytes back
 * to disk.
 */
namespace OpenXmlPowerTools
{
    using System.IO;
    using DocumentFormat.OpenXml.Packaging;

    public class WmlDocument
    {
        private string fileName;
        private byte[] documentByteArray;

        public WmlDocument(WmlDocument original)
        {
            // The bytes are copied, so the new instance and the original never share an array.
            this.DocumentByteArray = new byte[original.DocumentByteArray.Length];
            System.Array.Copy(
                original.DocumentByteArray,
                this.DocumentByteArray,
                original.DocumentByteArray.Length);
            this.FileName = original.FileName;
        }

        public WmlDocument(string fileName)
        {
            this.FileName = fileName;
            this.DocumentByteArray = File.ReadAllBytes(fileName);
        }

        public WmlDocument(byte[] byteArray)
        {
            this.DocumentByteArray = new byte[byteArray.Length];
            System.Array.Copy(byteArray, this.DocumentByteArray, byteArray.Length);
            this.FileName = null;
        }

        public string FileName
        {
            get { return this.fileName; }
            set { this.fileName = value; }
        }

        public byte[] DocumentByteArray
        {
            get { return this.documentByteArray; }
            // The setter stores the given array itself, without copying it.
            set { this.documentByteArray = value; }
        }

        public WordprocessingDocument GetWordprocessingDocument()
        {
            // Edits made through the returned document change this stream, not DocumentByteArray.
            MemoryStream memoryStream = new MemoryStream();
            memoryStream.Write(this.DocumentByteArray, 0, this.DocumentByteArray.Length);
            WordprocessingDocument document = WordprocessingDocument.Open(memoryStream, true);
            return document;
        }

        public void SaveAs(string fileName)
        {
            File.WriteAllBytes(fileName, this.DocumentByteArray);
        }

        public void Save()
        {
            // An instance built from a byte array has no file name, so Save throws for it until
            // FileName is set, while SaveAs still works.
            if (this.FileName == null)
                throw new OpenXmlPowerToolsException(EncodedStringLoader.DecryptString(2070543929));
            File.WriteAllBytes(this.FileName, this.DocumentByteArray);
        }
    }
}
