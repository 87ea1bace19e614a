namespace OBNOZO.Sdk.Model.Apps
{
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj997102.aspx", Title="CustomAction element (ElementDefinitionCollection complexType) (AppHostWebFeatures" +
        ")")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/office/jj997102.aspx")]
    [System.ComponentModel.DescriptionAttribute("CustomAction")]
    [System.ComponentModel.CategoryAttribute("CustomActions")]
    public class HostWebCustomActionDefinition : HostWebElementManifestChild, OBNOZO.Sdk.Dependencies.IDependencyInformationProvider, OBNOZO.Sdk.Model.IElementSummaryProvider {
        
        private HostWebUrlActionDefinition urlActionField;
        
        private HostWebCommandUIExtensionType commandUIExtensionField;
        
        private string[] textField;
        
        private string descriptionField;
        
        private string idField;
        
        private string imageUrlField;
        
        private HostWebCustomActionLocations locationField;
        
        private bool locationFieldSpecified;
        
        private HostWebCustomActionRegistrationType registrationTypeField;
        
        private bool registrationTypeFieldSpecified;
        
        private string registrationIdField;
        
        private HostWebTRUEFALSE requireSiteAdministratorField;
        
        private bool requireSiteAdministratorFieldSpecified;
        
        private string rightsField;
        
        private int sequenceField;
        
        private bool sequenceFieldSpecified;
        
        private HostWebTRUEFALSE showInReadOnlyContentTypesField;
        
        private bool showInReadOnlyContentTypesFieldSpecified;
        
        private HostWebTRUEFALSE showInSealedContentTypesField;
        
        private bool showInSealedContentTypesFieldSpecified;
        
        private string titleField;
        
        private string uIVersionField;
        
        private HostWebTRUEFALSE hostWebDialogField;
        
        private bool hostWebDialogFieldSpecified;
        
        private int hostWebDialogHeightField;
        
        private bool hostWebDialogHeightFieldSpecified;
        
        private int hostWebDialogWidthField;
        
        private bool hostWebDialogWidthFieldSpecified;
        
        public HostWebUrlActionDefinition UrlAction {
            get {
                return this.urlActionField;
            }
            set {
                this.urlActionField = value;
            }
        }
        
        public HostWebCommandUIExtensionType CommandUIExtension {
            get {
                return this.commandUIExtensionField;
            }
            set {
                this.commandUIExtensionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [OBNOZO.Sdk.Attributes.LocalizableProperty()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageUrl {
            get {
                return this.imageUrlField;
            }
            set {
                this.imageUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public HostWebCustomActionLocations Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LocationSpecified {
            get {
                return this.locationFieldSpecified;
            }
            set {
                this.locationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public HostWebCustomActionRegistrationType RegistrationType {
            get {
                return this.registrationTypeField;
            }
            set {
                this.registrationTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegistrationTypeSpecified {
            get {
                return this.registrationTypeFieldSpecified;
            }
            set {
                this.registrationTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RegistrationId {
            get {
                return this.registrationIdField;
            }
            set {
                this.registrationIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public HostWebTRUEFALSE RequireSiteAdministrator {
            get {
                return this.requireSiteAdministratorField;
            }
            set {
                this.requireSiteAdministratorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RequireSiteAdministratorSpecified {
            get {
                return this.requireSiteAdministratorFieldSpecified;
            }
            set {
                this.requireSiteAdministratorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Rights {
            get {
                return this.rightsField;
            }
            set {
                this.rightsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Sequence {
            get {
                return this.sequenceField;
            }
            set {
                this.sequenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SequenceSpecified {
            get {
                return this.sequenceFieldSpecified;
            }
            set {
                this.sequenceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public HostWebTRUEFALSE ShowInReadOnlyContentTypes {
            get {
                return this.showInReadOnlyContentTypesField;
            }
            set {
                this.showInReadOnlyContentTypesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowInReadOnlyContentTypesSpecified {
            get {
                return this.showInReadOnlyContentTypesFieldSpecified;
            }
            set {
                this.showInReadOnlyContentTypesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public HostWebTRUEFALSE ShowInSealedContentTypes {
            get {
                return this.showInSealedContentTypesField;
            }
            set {
                this.showInSealedContentTypesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowInSealedContentTypesSpecified {
            get {
                return this.showInSealedContentTypesFieldSpecified;
            }
            set {
                this.showInSealedContentTypesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [OBNOZO.Sdk.Attributes.LocalizableProperty()]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UIVersion {
            get {
                return this.uIVersionField;
            }
            set {
                this.uIVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public HostWebTRUEFALSE HostWebDialog {
            get {
                return this.hostWebDialogField;
            }
            set {
                this.hostWebDialogField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HostWebDialogSpecified {
            get {
                return this.hostWebDialogFieldSpecified;
            }
            set {
                this.hostWebDialogFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int HostWebDialogHeight {
            get {
                return this.hostWebDialogHeightField;
            }
            set {
                this.hostWebDialogHeightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HostWebDialogHeightSpecified {
            get {
                return this.hostWebDialogHeightFieldSpecified;
            }
            set {
                this.hostWebDialogHeightFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int HostWebDialogWidth {
            get {
                return this.hostWebDialogWidthField;
            }
            set {
                this.hostWebDialogWidthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HostWebDialogWidthSpecified {
            get {
                return this.hostWebDialogWidthFieldSpecified;
            }
            set {
                this.hostWebDialogWidthFieldSpecified = value;
            }
        }
        
        public override ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true) {
            return BuildSummary(Title, "Title = '" + Id + "'", affectedProperty, withLineInfo);
        }

        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.Generic.Dictionary<string, string> DisplayProperties {
            get {
                return new System.Collections.Generic.Dictionary<string, string> { { "Title", this.LocalizedTitle } };
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string LocalizedTitle
        {
            get {
                return base.GetResourceString(Title, Title, true);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string LocalizedDescription
        {
            get {
                return base.GetResourceString(this.Description, this.Description, true);
            }
        }

        public string UniqueIdentifier
        {
            get {
                return OBNOZO.Sdk.Dependencies.DependencyHelper.MakeSafeUniqueIdentifier(this, this.Parent.UniqueIdentifier, this.Id, this.Title);
            }
        }

        public string ReadableElementName
        {
            get {
                return HelperFunctions.ReturnPropertyWhichIsNotNull(this.LocalizedTitle, this.Id);
            }    
        }

        public bool IsSameId(string id) {
            if (this.UniqueIdentifier == id) {
                return true;
            }
            else {
                return false;
            }
        }

    }

}
