/*
 * Base for items in a host-web element manifest. OnBuildUp copies the manifest's file paths from
 * the parent reference, and BuildSummary turns them into the ElementSummary that subclasses return
 * from GetSummary, so build-up must come first.
 */
using OBNOZO.Sdk.Engine;
using System;
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Apps
{
    public abstract class HostWebElementManifestChild : ChildItem<HostWebElementManifestReference>, IElementSummaryProvider
    {
        /// <summary>
        /// The paths stay empty until OnBuildUp copies them from Parent.
        /// </summary>
        protected HostWebElementManifestChild() {
            this.ElementsFileName = string.Empty;
            this.ElementsFile = string.Empty;
            this.HiveRelativeFileName = string.Empty;
        }

        [XmlIgnore]
        public string ElementsFile { get; private set; }

        [XmlIgnore]
        public string ElementsFileName { get; private set; }

        [XmlIgnore]
        public string HiveRelativeFileName { get; private set; }

        [XmlIgnore]
        public virtual string ReadableElementName { get { return this.ElementsFileName; } }

        public abstract ElementSummary GetSummary(string affectedProperty, bool withLineInfo);

        protected ElementSummary BuildSummary(string name, string xPathExpression, string affectedProperty, bool withLineInfo) {

            // The source path is made relative by dropping the analysis location plus one
            // separator: with location C:\a and file C:\a\x.xml, Substring(5) gives x.xml. When
            // withLineInfo is false, a NulloXmlElementInfo is used and the file is not searched.
            var data = new ElementSummaryData(ParentPackage) {
                Name = name,

                WspRelativeFileName = ElementsFileName,
                WspRelativeSourceCodeFilename = ElementsFile.Substring(ParentApplication.AnalysisLocation.Length + 1),
                HiveRelativeFileName = HiveRelativeFileName,

                LineInfo = withLineInfo ? Location.Find(ElementsFile, xPathExpression, affectedProperty) : new NulloXmlElementInfo()
            };

            data.TempFileName = ElementsFile;



            return new ElementSummary(data);
        }

        protected override void OnBuildUp(IServiceProvider serviceProvider) {
            this.ElementsFileName = Parent.ElementFileName;
            this.ElementsFile = Parent.ElementFile;
            this.HiveRelativeFileName = Parent.HiveRelativeFileName;
        }
    }
}
