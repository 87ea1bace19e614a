namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458397.aspx", Title="GalleryButton Element")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Gallery/GalleryButton", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Menu/MenuSection/Gallery/GalleryButton", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppWebGalleryButtonType {
        
        private string altField;
        
        private string commandField;
        
        private string commandPreviewField;
        
        private string commandRevertField;
        
        private AppWebCommandTypeType commandTypeField;
        
        private bool commandTypeFieldSpecified;
        
        private string commandValueIdField;
        
        private AppWebElementDimensionsType elementDimensionsField;
        
        private bool elementDimensionsFieldSpecified;
        
        private string idField;
        
        private string imageField;
        
        private string imageClassField;
        
        private string imageLeftField;
        
        private string imageTopField;
        
        private string innerHTMLField;
        
        private string menuItemIdField;
        
        private string queryCommandField;
        
        private string sequenceField;
        
        private string toolTipDescriptionField;
        
        private string toolTipHelpKeywordField;
        
        private string toolTipImage32by32Field;
        
        private string toolTipImage32by32ClassField;
        
        private string toolTipImage32by32LeftField;
        
        private string toolTipImage32by32TopField;
        
        private string toolTipShortcutKeyField;
        
        private string toolTipTitleField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Alt {
            get {
                return this.altField;
            }
            set {
                this.altField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Command {
            get {
                return this.commandField;
            }
            set {
                this.commandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CommandPreview {
            get {
                return this.commandPreviewField;
            }
            set {
                this.commandPreviewField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CommandRevert {
            get {
                return this.commandRevertField;
            }
            set {
                this.commandRevertField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebCommandTypeType CommandType {
            get {
                return this.commandTypeField;
            }
            set {
                this.commandTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CommandTypeSpecified {
            get {
                return this.commandTypeFieldSpecified;
            }
            set {
                this.commandTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CommandValueId {
            get {
                return this.commandValueIdField;
            }
            set {
                this.commandValueIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebElementDimensionsType ElementDimensions {
            get {
                return this.elementDimensionsField;
            }
            set {
                this.elementDimensionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ElementDimensionsSpecified {
            get {
                return this.elementDimensionsFieldSpecified;
            }
            set {
                this.elementDimensionsFieldSpecified = value;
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
        public string Image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageClass {
            get {
                return this.imageClassField;
            }
            set {
                this.imageClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageLeft {
            get {
                return this.imageLeftField;
            }
            set {
                this.imageLeftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageTop {
            get {
                return this.imageTopField;
            }
            set {
                this.imageTopField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InnerHTML {
            get {
                return this.innerHTMLField;
            }
            set {
                this.innerHTMLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MenuItemId {
            get {
                return this.menuItemIdField;
            }
            set {
                this.menuItemIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string QueryCommand {
            get {
                return this.queryCommandField;
            }
            set {
                this.queryCommandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Sequence {
            get {
                return this.sequenceField;
            }
            set {
                this.sequenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipDescription {
            get {
                return this.toolTipDescriptionField;
            }
            set {
                this.toolTipDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipHelpKeyword {
            get {
                return this.toolTipHelpKeywordField;
            }
            set {
                this.toolTipHelpKeywordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipImage32by32 {
            get {
                return this.toolTipImage32by32Field;
            }
            set {
                this.toolTipImage32by32Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipImage32by32Class {
            get {
                return this.toolTipImage32by32ClassField;
            }
            set {
                this.toolTipImage32by32ClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipImage32by32Left {
            get {
                return this.toolTipImage32by32LeftField;
            }
            set {
                this.toolTipImage32by32LeftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipImage32by32Top {
            get {
                return this.toolTipImage32by32TopField;
            }
            set {
                this.toolTipImage32by32TopField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipShortcutKey {
            get {
                return this.toolTipShortcutKeyField;
            }
            set {
                this.toolTipShortcutKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipTitle {
            get {
                return this.toolTipTitleField;
            }
            set {
                this.toolTipTitleField = value;
            }
        }
    }
}
