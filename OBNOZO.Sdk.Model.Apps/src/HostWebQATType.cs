namespace OBNOZO.Sdk.Model.Apps {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458424.aspx", Title="QAT Element")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class HostWebQATType {
        private HostWebControlsType controlsField;
        
        private string cultureField;
        
        private string idField;
        
        private string imageDownArrowField;
        
        private string imageDownArrowClassField;
        
        private string imageDownArrowLeftField;
        
        private string imageDownArrowTopField;
        
        private string imageSideArrowField;
        
        private string imageSideArrowClassField;
        
        private string imageSideArrowLeftField;
        
        private string imageSideArrowTopField;
        
        private string imageUpArrowField;
        
        private string imageUpArrowClassField;
        
        private string imageUpArrowLeftField;
        
        private string imageUpArrowTopField;
        
        /// <remarks/>
        public HostWebControlsType Controls {
            get {
                return this.controlsField;
            }
            set {
                this.controlsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Culture {
            get {
                return this.cultureField;
            }
            set {
                this.cultureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageDownArrow {
            get {
                return this.imageDownArrowField;
            }
            set {
                this.imageDownArrowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageDownArrowClass {
            get {
                return this.imageDownArrowClassField;
            }
            set {
                this.imageDownArrowClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ImageDownArrowLeft {
            get {
                return this.imageDownArrowLeftField;
            }
            set {
                this.imageDownArrowLeftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ImageDownArrowTop {
            get {
                return this.imageDownArrowTopField;
            }
            set {
                this.imageDownArrowTopField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageSideArrow {
            get {
                return this.imageSideArrowField;
            }
            set {
                this.imageSideArrowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageSideArrowClass {
            get {
                return this.imageSideArrowClassField;
            }
            set {
                this.imageSideArrowClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ImageSideArrowLeft {
            get {
                return this.imageSideArrowLeftField;
            }
            set {
                this.imageSideArrowLeftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ImageSideArrowTop {
            get {
                return this.imageSideArrowTopField;
            }
            set {
                this.imageSideArrowTopField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageUpArrow {
            get {
                return this.imageUpArrowField;
            }
            set {
                this.imageUpArrowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageUpArrowClass {
            get {
                return this.imageUpArrowClassField;
            }
            set {
                this.imageUpArrowClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ImageUpArrowLeft {
            get {
                return this.imageUpArrowLeftField;
            }
            set {
                this.imageUpArrowLeftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ImageUpArrowTop {
            get {
                return this.imageUpArrowTopField;
            }
            set {
                this.imageUpArrowTopField = value;
            }
        }
    }
}
