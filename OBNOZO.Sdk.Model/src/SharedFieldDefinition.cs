namespace OBNOZO.Sdk.Model {
    using System.Xml.Serialization;
    using OBNOZO.Sdk.Utilities;
    using OBNOZO.Sdk.Engine;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class SharedFieldDefinition : FieldDefinition, IChildItem<ElementManifestReference>, IElementSummaryProvider {
        private const string XPathTemplate = @"/ns:Elements/ns:Field[@ID='{0}']";
        
        private TRUEFALSE overwriteField;
        
        private bool overwriteFieldSpecified;
        
        private TRUEFALSE overwriteInChildScopesField;
        
        private bool overwriteInChildScopesFieldSpecified;
        
        public SharedFieldDefinition() {
            this.ElementsFileName = string.Empty;
            this.ElementsFile = string.Empty;
            this.HiveRelativeFileName = string.Empty;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ElementManifestReference Parent {
            get; private set;
        }
       
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        protected string ElementsFile {
            get; private set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        protected string ElementsFileName {
            get; private set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        protected string HiveRelativeFileName
        {
            get; private set;
        }

        public void BuildUp(ElementManifestReference parentElement, IServiceProvider serviceProvider)
        {
            Contract.RequiresArgumentNonNull(() => parentElement, parentElement);
            Contract.RequiresArgumentNonNull(() => serviceProvider, serviceProvider);
            this.Parent = parentElement;
            this.ElementsFileName = this.Parent.ElementFileName;
            this.ElementsFile = this.Parent.ElementFile;
            this.HiveRelativeFileName = this.Parent.HiveRelativeFileName;
        }

       public ElementSummary GetSummary(string affectedProperty) {
                return new ElementSummary(new ElementSummaryData(ParentPackage) {
                  Name = this.ElementsFileName,
                  WspRelativeFileName = this.HiveRelativeFileName, 
                  WspRelativeSourceCodeFilename = this.ElementsFile.Substring(this.ParentApplication.AnalysisLocation.Length + 1),
                  HiveRelativeFileName = this.HiveRelativeFileName,
                  LineInfo = Location.Find(this.ElementsFile, string.Format(XPathTemplate, this.ID), affectedProperty),
                  Target = affectedProperty
                });
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE Overwrite {
            get {
                return this.overwriteField;
            }
            set {
                this.overwriteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OverwriteSpecified {
            get {
                return this.overwriteFieldSpecified;
            }
            set {
                this.overwriteFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE OverwriteInChildScopes {
            get {
                return this.overwriteInChildScopesField;
            }
            set {
                this.overwriteInChildScopesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OverwriteInChildScopesSpecified {
            get {
                return this.overwriteInChildScopesFieldSpecified;
            }
            set {
                this.overwriteInChildScopesFieldSpecified = value;
            }
        }
    }
}
