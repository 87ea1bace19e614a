using System;
using System.Xml.Serialization;
using OBNOZO.Sdk.Dependencies;
using System.IO;
using OBNOZO.Sdk.Helpers;
using System.CodeDom.Compiler;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk;
using System.ComponentModel;
using System.Collections.Generic;
using OBNOZO.Sdk.SPAddins;
using System.Diagnostics;
using OBNOZO.Sdk.Utilities;
using System.Xml;
using OBNOZO.Engine;
using OBNOZO.Sdk.Engine;

namespace OBNOZO.Sdk.Model.Apps
{
	#pragma warning disable 1591
	
	[Serializable]
	[XPath("/Feature/ElementManifests/ElementManifest", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPath("/Feature/ElementManifests/ElementFile", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPath("/Feature/UpgradeActions/VersionRange/ApplyElementManifests/ElementManifest", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPath("/Feature/UpgradeActions/VersionRange/ApplyElementManifests/ElementFile", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPath("/Feature/UpgradeActions/ApplyElementManifests/ElementManifest", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPath("/Feature/UpgradeActions/ApplyElementManifests/ElementFile", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPath("/Feature/UpgradeActions/VersionRange/ApplyElementManifests/Items", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPath("/Feature/UpgradeActions/ApplyElementManifests/Items", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPath("/Feature/ElementManifests/Items", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[SchemaUrl("http://msdn.microsoft.com/en-us/library/jj997176.aspx", Title="ElementFile element (ElementManifestReferences complexType) (AppHostWebFeatures)")]
	[SchemaUrl("http://msdn.microsoft.com/en-us/library/jj997112.aspx", Title="ElementManifest element (ElementManifestReferences complexType) (AppHostWebFeatures)")]
	[SchemaUrl("http://msdn.microsoft.com/en-us/library/office/jj997112.aspx")]
	[DebuggerStepThrough()]
	[GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
	[XmlType(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
    [Category("HostWeb Feature Elements")]
    [DependencyInformation(OmitElementInTree=true, CanContainElements=true)]
    public class HostWebElementManifestReference : ChildItem<HostWebFeatureDefinition>,  IDependencyInformationProvider, OBNOZO.Sdk.Model.IElementSummaryProvider {
		
		private string locationField;
		
		private HostWebItemsChoiceType itemsChoiceTypeField;
		
		private string elementFileField;
		
		private string elementFileNameField;
		
		private WebPartFile[] webPartsField;
		
		public HostWebElementManifestReference() {
		}
		
        /// <summary>
        /// Required. The relative path to a file in the feature root folder
        /// Type: xsd:string
        /// </summary>
		[XmlAttribute()]
		public string Location {
			get {
				return this.locationField;
			}
			set {
				this.locationField = value;
			}
		}
		
		[XmlIgnore()]
		public HostWebItemsChoiceType ItemsChoiceType {
			get {
				return this.itemsChoiceTypeField;
			}
		}
		
		internal void SetItemsChoiceType(HostWebItemsChoiceType value) {
            this.itemsChoiceTypeField = value;
        }
		
		public HostWebElementDefinitionCollection ElementDefinitions { get; set; }
		
		[XmlIgnore()]
		public string ElementFile {
			get {
				return this.elementFileField;
			}
		}
		
		private void SetElementFile(string value) {
            this.elementFileField = value;
        }
		
		[XmlIgnore()]
		public string ElementFileName {
			get {
				return this.elementFileNameField;
			}
		}
		
        private void SetElementFileName(string value) {
            this.elementFileNameField = value;
        }
		
        [XmlIgnore]
        public string HiveRelativeFileName { get; set; }
        
		[XmlIgnore()]
		public WebPartFile[] WebParts {
			get {
				return this.webPartsField;
			}
		}
		
		private void SetWebParts(WebPartFile[] value) {
            this.webPartsField = value;
        }
			
        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true) {
			string fileLoc = (this.IsElementFile == true) ? @"/ElementManifests/ElementFile [""{0}""]" : @"/ElementManifests/ElementManifest [""{0}""]";

            var sumData = new ElementSummaryData(ParentPackage) {
                Name = this.ElementFileName,
                WspRelativeFileName = this.ElementFileName,

                WspRelativeSourceCodeFilename = this.Parent.ManifestFile.Substring(this.ParentApplication.AnalysisLocation.Length + 1),

                HiveRelativeFileName = this.HiveRelativeFileName,

                LineInfo = (withLineInfo == false) ?
                            new NulloXmlElementInfo() :
                            Sdk.Engine.Location.Find(
								Parent.ManifestFile, 
								string.Format(fileLoc, this.Location)
                            )
			};
			
            sumData.TempFileName = this.ElementFile;
			sumData.SourceCodeLocation = Parent.ManifestFile;

            return new ElementSummary(sumData);
		}
		
		[XmlIgnore]
		public Dictionary<string, string> DisplayProperties {
			get {
				return new Dictionary<string, string>();
			}
		}
		
		public bool IsElementFile {
			get {                
                if (this.ItemsChoiceType == HostWebItemsChoiceType.ElementManifest) {
					return false;
				}
				return true;
			}
		}
		
		protected override void OnBuildUp(IServiceProvider serviceProvider) {
            this.SetElementFileName(Path.Combine(Parent.FeatureName, Location).Replace('/', '\\'));
            this.SetElementFile(Path.Combine(Parent.ManifestLocation, Location).Replace('/', '\\').Replace('\\', Path.DirectorySeparatorChar));

            HiveRelativeFileName = string.Format(@"SPCORE\Components\OBNOZOPackage\{0}", ElementFileName);

			if (IsElementFile == false) {
				var fileSystemServices = serviceProvider.GetService<IFileSystemServices>();
				var deserializeOpt = fileSystemServices.IfFileExistsDo(this, ParentApplication, ElementFile, serviceProvider.GetService<IDeserializer>().Deserialize<HostWebElementDefinitionCollection>);

				if (deserializeOpt.IsSome) {
					ElementDefinitions = deserializeOpt.Value;
					ElementDefinitions.BuildUp(this, serviceProvider);
				}
			}

            else {
                try { 
                    var fileSystemServices = serviceProvider.GetService<IFileSystemServices>();
                    var serializer = serviceProvider.GetService<IDeserializer>(); 
                    if (this.ElementFile.ToLower().EndsWith(".webpart") == true || this.ElementFile.ToLower().EndsWith(".dwp") == true)
                        SetWebParts(WebPartFile.DeserializeWebParts(fileSystemServices, serializer, this.ElementFile));
                }
                catch (XmlException exp)
                {
                    this.ParentApplication.AddSchemaError(this, "Error while analysing " + Path.GetFileName(this.ElementFile) + " in " + Parent.FeatureName + ".WebPartPage: " + exp.Message,
                        exp.LineNumber, exp.LinePosition, this.ElementFile);
                }
                catch (Exception exp) { 
                    this.ParentApplication.AddSchemaError(this, "Error while analysing "+ Path.GetFileName(this.ElementFile) + " in " + Parent.FeatureName + ".WebPartPage: " + exp.Message,
                        0, 0, this.ElementFile);
                }
            }
		}
		
		public string UniqueIdentifier {
			get {
				return DependencyHelper.MakeSafeUniqueIdentifier(this,
				    new string[] {Parent.FeatureName, Parent.Id, this.ElementFileName} );
			}
		}
		
		public string ReadableElementName {
			get {
				return this.Location;
			}
		}
		
		public bool IsSameId(string id) {
			return false;
		}
	}
	#pragma warning restore 1591
}
