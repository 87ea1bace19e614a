namespace OBNOZO.Sdk.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml.Serialization;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Engine;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Utilities;
    using OBNOZO.Sdk;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms442059.aspx", Title = "FilterLink Element (View)")]
    public class FilterLinkDefinition : HtmlRenderingElement {
        private bool pagedFieldSpecified;

        private TRUEFALSE pagedField;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PagedSpecified {
            get {
                return this.pagedFieldSpecified;
            }
            set {
                this.pagedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE Paged {
            get {
                return this.pagedField;
            }
            set {
                this.pagedField = value;
            }
        }
    }
}
