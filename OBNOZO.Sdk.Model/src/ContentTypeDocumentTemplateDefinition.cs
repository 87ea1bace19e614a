namespace OBNOZO.Sdk.Model
{
    using OBNOZO.Sdk.Attributes;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Engine;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Reflection;
    using System.Xml;
    using System.Xml.Serialization;

    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/bb263667.aspx", Title="DocumentTemplate Element (DeploymentManifest)")]
    [XPath("/Elements/ContentType/DocumentTemplate", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/List/MetaData/ContentTypes/ContentType/DocumentTemplate", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Project/BaseTypes/BaseType/MetaData/ContentTypes/ContentType/DocumentTemplate", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class ContentTypeDocumentTemplateDefinition {

        private string targetNameField;

        private string valueField;

        [XmlAttributeAttribute()]
        public string TargetName
        {
            get
            {
                return this.targetNameField;
            }
            set
            {
                this.targetNameField = value;
            }
        }

        [XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
}
