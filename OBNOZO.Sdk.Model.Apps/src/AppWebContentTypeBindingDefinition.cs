namespace OBNOZO.Sdk.Model.Apps
{    
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using OBNOZO.Sdk.Utilities;
    using OBNOZO.Sdk.Dependencies;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa543152.aspx", Title="ContentTypeBinding Element (ContentTypeBinding)")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/ContentTypeBinding", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa543152.aspx")]
    [System.ComponentModel.CategoryAttribute("ContentTypeBindings")]
    public class AppWebContentTypeBindingDefinition : AppWebElementManifestChild, IDependencyInformationProvider, IElementSummaryProvider
    {
        private string contentTypeIdField;
        
        private string listUrlField;
        
        private AppWebTRUEFALSE rootWebOnlyField;
        
        private bool rootWebOnlyFieldSpecified;
        
        public AppWebContentTypeBindingDefinition()
        {
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ContentTypeId
        {
            get
            {
                return this.contentTypeIdField;
            }
            set
            {
                this.contentTypeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ListUrl
        {
            get
            {
                return this.listUrlField;
            }
            set
            {
                this.listUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE RootWebOnly
        {
            get
            {
                return this.rootWebOnlyField;
            }
            set
            {
                this.rootWebOnlyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RootWebOnlySpecified
        {
            get
            {
                return this.rootWebOnlyFieldSpecified;
            }
            set
            {
                this.rootWebOnlyFieldSpecified = value;
            }
        }

        public override ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            return BuildSummary(this.ContentTypeId, String.Format("/Elements/ContentTypeBinding[@ContentTypeId=\"{0}\"]", ContentTypeId), affectedProperty, withLineInfo);
        }

        [XmlIgnore]
        public Dictionary<string, string> DisplayProperties
        {
            get { return new Dictionary<string, string> { { "List Url", this.ListUrl } }; }
        }

        public string UniqueIdentifier
        {
            get
            {
                return DependencyHelper.MakeSafeUniqueIdentifier(this,
                 "ContentType" ,
                 this.Parent.Parent.FeatureName,
                this.ContentTypeId,
                this.ListUrl);
            }
        }

        public string ReadableElementName
        {
            get { return this.ContentTypeId + " List: " + this.ListUrl; }
        }

        public bool IsSameId(string id)
        {
            if (this.ContentTypeId == id)
            {
                return true;
            }
            return false;
        }
    }
}
