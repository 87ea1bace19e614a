/*
 * Writes one part of an analysis project as an XML file (XmlSerializer of the part's own type)
 * into the project folder; ProjectSerializer reads the same file names back.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace OBNOZO.Engine.ProjectSaver
{
    internal sealed class XmlFileWriter
    {
        private readonly object data;
        private readonly string path;

        internal XmlFileWriter(object data, string folder, string fileName)
        {
            this.data = data;
            this.path = Path.Combine(folder, fileName);
        }

        /// <summary>
        /// Writes the file; false when the part could not be written.
        /// </summary>
        internal bool Save()
        {
            try
            {
                using (var stream = new FileStream(this.path, FileMode.Create, FileAccess.Write))
                {
                    new XmlSerializer(this.data.GetType()).Serialize(stream, this.data);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
