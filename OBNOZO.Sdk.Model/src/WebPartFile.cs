/*
 * One web part declared in a .webpart (version 3, webParts root) or .dwp (version 2, WebPart root)
 * file that a feature lists as an element file. DeserializeWebParts reads the file and gives one
 * WebPartFile per web part it holds, with its title, description, class, assembly and all of its
 * properties by name. Title and description may be resource references, which LocalizedTitle and
 * LocalizedDescription resolve through the feature's resources.
 */
namespace OBNOZO.Sdk.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Engine;
    using OBNOZO.Sdk.Helpers;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Utilities;

    [Category("WebParts")]
    [Description("WebPart")]
    public class WebPartFile : ChildItem<ElementManifestReference>, IElementSummaryProvider, IDependencyInformationProvider
    {
        public string Title { get; private set; }

        public string Description { get; private set; }

        public string Assembly { get; private set; }

        public string TypeName { get; private set; }

        /// <summary>
        /// Every property of the web part by name, e.g. AllowClose or Title.
        /// </summary>
        public Dictionary<string, string> Properties { get; private set; }

        public string LocalizedTitle
        {
            get { return this.GetResourceString(this.Title, this.Title); }
        }

        public string LocalizedDescription
        {
            get { return this.GetResourceString(this.Description, this.Description); }
        }

        /// <summary>
        /// Reads the web parts of a .webpart or .dwp file. A file that is not well-formed XML
        /// throws an XmlException.
        /// </summary>
        public static WebPartFile[] DeserializeWebParts(IFileSystemServices fileSystemServices, IDeserializer deserializer, string file)
        {
            string root;
            using (var stream = LongFilenameHelper.OpenRead(file))
            using (var reader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
            {
                reader.MoveToContent();
                root = reader.LocalName;
            }
            if (root == "webParts")
            {
                var parts = fileSystemServices.IfFileExistsDo(null, null, file, deserializer.Deserialize<webParts>);
                return parts.IsSome && parts.Value != null
                    ? parts.Value.Items.Enum().Select(part => new WebPartFile
                    {
                        Title = part.Title,
                        Description = part.Description,
                        Assembly = part.Assembly,
                        TypeName = part.TypeName,
                        Properties = part.Properties.Where(p => p.name != null).GroupBy(p => p.name).ToDictionary(g => g.Key, g => g.First().Value)
                    }).ToArray()
                    : new WebPartFile[0];
            }
            var webPart = fileSystemServices.IfFileExistsDo(null, null, file, deserializer.Deserialize<WebPart>);
            if (!webPart.IsSome || webPart.Value == null)
            {
                return new WebPartFile[0];
            }
            var v2 = webPart.Value;
            return new[]
            {
                new WebPartFile
                {
                    Title = v2.Title,
                    Description = v2.Description,
                    Assembly = v2.Assembly,
                    TypeName = v2.TypeName,
                    Properties = typeof(WebPart).GetProperties().Where(p => p.GetValue(v2, null) != null).ToDictionary(p => p.Name, p => p.GetValue(v2, null).ToString())
                }
            };
        }

        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            return new ElementSummary(new ElementSummaryData(this.ParentPackage)
            {
                Name = this.ReadableElementName,
                WspRelativeFileName = this.Parent.ElementFileName,
                WspRelativeSourceCodeFilename = this.Parent.ElementFile.Substring(this.ParentApplication.AnalysisLocation.Length + 1),
                HiveRelativeFileName = this.Parent.HiveRelativeFileName,
                Target = affectedProperty,
                LineInfo = withLineInfo ? Location.Find(this.Parent.ElementFile, this.TypeName ?? this.Title, affectedProperty) : new NulloXmlElementInfo(),
                TempFileName = this.Parent.ElementFile,
                SourceCodeLocation = this.Parent.ElementFile
            });
        }

        [XmlIgnore]
        [DoNotIterate]
        public Dictionary<string, string> DisplayProperties
        {
            get { return new Dictionary<string, string> { { "Title", this.LocalizedTitle }, { "Assembly", this.Assembly }, { "TypeName", this.TypeName } }; }
        }

        public string UniqueIdentifier
        {
            get { return DependencyHelper.MakeSafeUniqueIdentifier(this, this.Parent.UniqueIdentifier, this.TypeName, this.Title); }
        }

        /// <summary>
        /// The element file and, when it has one, the web part's title.
        /// </summary>
        public string ReadableElementName
        {
            get { return string.IsNullOrEmpty(this.Title) ? this.Parent.ElementFileName : this.Parent.ElementFileName + " (" + this.Title + ")"; }
        }

        public bool IsSameId(string id)
        {
            return id == this.TypeName;
        }
    }
}
