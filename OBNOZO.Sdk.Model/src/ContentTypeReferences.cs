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
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa544130.aspx", Title="ContentTypes Element (List)")]
    [XPath("/List/MetaData/ContentTypes", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Project/BaseTypes/BaseType/MetaData/ContentTypes", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class ContentTypeReferences {

        private object[] itemsField;

        public ContentTypeReferences() {
        }

        [XmlElementAttribute("ContentType", typeof(ContentTypeDefinition))]
        [XmlElementAttribute("ContentTypeRef", typeof(ContentTypeReference))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
