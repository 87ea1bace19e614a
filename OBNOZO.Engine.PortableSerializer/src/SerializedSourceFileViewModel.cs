/*
 * Holds the name of one analyzed source file, as listed in a result's SourceFiles. Filename is the
 * path the file was given as; Path reads it unchanged, while FileName and Name give its last part.
 * ArtifactType tells solution packages (.wsp) and app packages (.app) from other inputs by the
 * extension.
 */
using System.Xml.Serialization;

namespace OBNOZO.Engine.PortableSerializer
{
    public class SerializedSourceFileViewModel
    {
        public enum ArtifactTypeList
        {
            Other, Solution, App
        }

        #region Constructors

        public SerializedSourceFileViewModel()
        {
        }

        public SerializedSourceFileViewModel(string filename)
        {
            this.Filename = filename;
        }

        #endregion

        #region Properties

        public string Filename { get; set; }        

        [XmlIgnore]
        public string Path
        {
            get { return this.Filename; }
        }

        [XmlIgnore]
        public string FileName
        {
            get { return System.IO.Path.GetFileName(this.Filename); }
        }

        [XmlIgnore]
        public string Name
        {
            get { return System.IO.Path.GetFileName(this.Filename); }
        }

        /// <summary>
        /// Matched case-insensitively: "C:\in\Sol.WSP" is a Solution, "a.app" an App, and
        /// "lib.dll" Other.
        /// </summary>
        [XmlIgnore]
        public ArtifactTypeList ArtifactType
        {
            get
            {
                string extension = System.IO.Path.GetExtension(this.Filename).ToLowerInvariant();
                if (extension == ".wsp")
                {
                    return ArtifactTypeList.Solution;
                }
                if (extension == ".app")
                {
                    return ArtifactTypeList.App;
                }
                return ArtifactTypeList.Other;
            }
        }

        #endregion
    }

}
