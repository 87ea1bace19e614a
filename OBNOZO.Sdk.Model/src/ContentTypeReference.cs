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
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa543767.aspx", Title="ContentTypeRef Element (List)")]
    [XPath("/List/MetaData/ContentTypes/ContentTypeRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Project/BaseTypes/BaseType/MetaData/ContentTypes/ContentTypeRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class ContentTypeReference {

        private FolderReference folderField;

        private string idField;

        public FolderReference Folder
        {
            get
            {
                return this.folderField;
            }
            set
            {
                this.folderField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
    }
}
