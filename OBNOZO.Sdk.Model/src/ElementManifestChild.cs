/*
 * Base class for elements read from an element manifest. Before build-up, its three path
 * properties are empty strings. OnBuildUp copies them from the parent ElementManifestReference.
 * Derived classes then implement GetSummary by calling BuildSummary with their own name and XPath.
 * BuildSummary relies on those copied paths, so it should only run after build-up.
 */
using System;
using OBNOZO.Sdk.Engine;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Sdk.Model
{
    using System.Xml.Serialization;

    public abstract class ElementManifestChild : ChildItem<ElementManifestReference>,
                                                 IElementSummaryProvider {
        /// <summary>
        /// Paths start as empty strings rather than null.
        /// </summary>
        protected ElementManifestChild() {
            ElementsFileName = string.Empty;
            ElementsFile = string.Empty;
            HiveRelativeFileName = string.Empty;
        }

        [XmlIgnore]
        public string ElementsFile {
            get;
            private set;
        }

        [XmlIgnore]
        public string ElementsFileName {
            get;
            private set;
        }

        [XmlIgnore]
        public string HiveRelativeFileName {
            get;
            private set;
        }

        /// <summary>
        /// Derived classes may override this; by default the manifest's package-relative file name
        /// stands in for the element name.
        /// </summary>
        [XmlIgnore]
        public virtual string ReadableElementName {
            get {
                return ElementsFileName;
            }
        }

        #region IElementSummaryProvider Members

        [XmlIgnore]
        [DoNotIterate]
        public FeatureDefinition ParentFeature {
            get {
                // The parent is the manifest reference, and its parent is the owning feature.
                return Parent.Parent;
            }
        }

        public abstract ElementSummary GetSummary(string affectedProperty, bool withLineInfo);

        #endregion

        protected ElementSummary BuildSummary(string name,
                                              string xPathExpression,
                                              string affectedProperty,
                                              bool withLineInfo) {
            // The source path drops the analysis location and one separator. For example, with
            // location "C:\a" (length 4) and file "C:\a\F\e.xml", it yields "F\e.xml". Substring
            // throws if ElementsFile is shorter than that, as it is while still empty. When
            // withLineInfo is false, the null-object info skips the file search.
            var data = new ElementSummaryData(ParentPackage) {
                                                                 Name = name,
                                                                 WspRelativeFileName = ElementsFileName,
                                                                 WspRelativeSourceCodeFilename =
                                                                     ElementsFile.Substring(
                                                                         ParentApplication.AnalysisLocation.Length + 1),
                                                                 HiveRelativeFileName = HiveRelativeFileName,
                                                                 LineInfo =
                                                                     withLineInfo
                                                                         ? Location.Find(ElementsFile,
                                                                                         xPathExpression,
                                                                                         affectedProperty)
                                                                         : new NulloXmlElementInfo(),
                                                                 TempFileName = ElementsFile
                                                             };

            return new ElementSummary(data);
        }

        /// <summary>
        /// ElementManifestReference sets these values before it builds its ElementDefinitions, so
        /// they are already filled when this runs.
        /// </summary>
        protected override void OnBuildUp(IServiceProvider serviceProvider) {
            this.ElementsFileName = Parent.ElementFileName;
            this.ElementsFile = Parent.ElementFile;
            this.HiveRelativeFileName = Parent.HiveRelativeFileName;
        }
    }
}
