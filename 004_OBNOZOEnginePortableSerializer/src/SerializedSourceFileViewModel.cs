/*
 * Holds the name of one analyzed source file, as listed in a result's SourceFiles.
 */
using System.Xml.Serialization;

namespace OBNOZO.Engine.PortableSerializer
{
    public class SerializedSourceFileViewModel
    {
        #region Properties

        public string Filename { get; set; }        

        #endregion
    }

}
