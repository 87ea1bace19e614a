namespace OBNOZO.Sdk.Model.Apps {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [OBNOZO.Sdk.XPathAttribute("/Elements/WebTemplate", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DescriptionAttribute("WebTemplates")]
    [System.ComponentModel.CategoryAttribute("WebTemplates")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa543624.aspx", Title="WebTemplate Element (Upgrade)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff408392.aspx")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.DependencyInformation(CanContainElements=true)]
    public class AppWebWebTemplateDefinition : AppWebElementManifestChild, OBNOZO.Sdk.Dependencies.IDependencyInformationProvider, IElementSummaryProvider {
        
        private string[] textField;
        
        private int adjustHijriDaysField;
        
        private bool adjustHijriDaysFieldSpecified;
        
        private string alternateCssUrlField;
        
        private string alternateHeaderField;
        
        private string baseTemplateNameField;
        
        private int calendarTypeField;
        
        private bool calendarTypeFieldSpecified;
        
        private int collationField;
        
        private bool collationFieldSpecified;

        
        private int baseTemplateIDField = -1;

        
        private AppWebTRUEFALSE containsDefaultListsField;

        
        private bool containsDefaultListsFieldSpecified;

        
        private string customizedCssFilesField;

        
        private string customJSUrlField;

        
        private string descriptionField;

        
        private string displayCategoryField;

        
        private AppWebTRUEFALSE excludeFromOfflineClientField;

        
        private bool excludeFromOfflineClientFieldSpecified;

        
        private string imageUrlField;

        
        private int localeField;

        
        private bool localeFieldSpecified;

        
        private string nameField;

        
        private AppWebTRUEFALSE parserEnabledField;

        
        private bool parserEnabledFieldSpecified;

        
        private string portalNameField;

        
        private string portalUrlField;

        
        private AppWebTRUEFALSE presenceEnabledField;

        
        private bool presenceEnabledFieldSpecified;

        
        private int productVersionField;

        
        private bool productVersionFieldSpecified;

        
        private AppWebTRUEFALSE quickLaunchEnabledField;

        
        private bool quickLaunchEnabledFieldSpecified;

        
        private AppWebTRUEFALSE hideSiteContentsLinkField;

        
        private bool hideSiteContentsLinkFieldSpecified;

        
        private AppWebTRUEFALSE subwebField;

        
        private bool subwebFieldSpecified;

        
        private AppWebTRUEFALSE syndicationEnabledField;

        
        private bool syndicationEnabledFieldSpecified;

        
        private AppWebTRUEFALSE time24Field;

        
        private bool time24FieldSpecified;

        
        private int timeZoneField;

        
        private bool timeZoneFieldSpecified;

        
        private string titleField;

        
        private string treeViewEnabledField;

        
        private AppWebTRUEFALSE enableMinimalDownloadField;

        
        private bool enableMinimalDownloadFieldSpecified;

        
        private int baseConfigurationIDField = -1;

        
        private AppWebTRUEFALSE uIVersionConfigurationEnabledField;

        
        private bool uIVersionConfigurationEnabledFieldSpecified;
        
        public AppWebWebTemplateDefinition() {
            this.baseTemplateIDField = -1;
            this.baseConfigurationIDField = -1;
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
        public int AdjustHijriDays {
            get {
                return this.adjustHijriDaysField;
            }
            set {
                this.adjustHijriDaysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdjustHijriDaysSpecified {
            get {

                return this.adjustHijriDaysFieldSpecified;
            }
            set {
                this.adjustHijriDaysFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AlternateCssUrl {
            get {
                return this.alternateCssUrlField;
            }
            set {
                this.alternateCssUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AlternateHeader {
            get {
                return this.alternateHeaderField;
            }
            set {
                this.alternateHeaderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int BaseTemplateID {
            get {
                return this.baseTemplateIDField;
            }
            set {
                this.baseTemplateIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BaseTemplateName {
            get {
                return this.baseTemplateNameField;
            }
            set {
                this.baseTemplateNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int BaseConfigurationID {
            get {
                return this.baseConfigurationIDField;
            }
            set {
                this.baseConfigurationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int CalendarType {
            get {
                return this.calendarTypeField;
            }
            set {
                this.calendarTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CalendarTypeSpecified {
            get {
                return this.calendarTypeFieldSpecified;
            }
            set {
                this.calendarTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Collation {
            get {
                return this.collationField;
            }
            set {
                this.collationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CollationSpecified {
            get {

                return this.collationFieldSpecified;
            }
            set {
                this.collationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ContainsDefaultLists {
            get {
                return this.containsDefaultListsField;
            }
            set {
                this.containsDefaultListsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContainsDefaultListsSpecified {
            get {
                return this.containsDefaultListsFieldSpecified;
            }
            set {
                this.containsDefaultListsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CustomizedCssFiles {
            get {
                return this.customizedCssFilesField;
            }
            set {
                this.customizedCssFilesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CustomJSUrl {
            get {
                return this.customJSUrlField;
            }
            set {
                this.customJSUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DisplayCategory {
            get {
                return this.displayCategoryField;
            }
            set {
                this.displayCategoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ExcludeFromOfflineClient {
            get {
                return this.excludeFromOfflineClientField;
            }
            set {
                this.excludeFromOfflineClientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExcludeFromOfflineClientSpecified {
            get {
                return this.excludeFromOfflineClientFieldSpecified;
            }
            set {
                this.excludeFromOfflineClientFieldSpecified = value;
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
        public int Locale {
            get {
                return this.localeField;
            }
            set {
                this.localeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LocaleSpecified {
            get {
                return this.localeFieldSpecified;
            }
            set {
                this.localeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ParserEnabled {
            get {
                return this.parserEnabledField;
            }
            set {
                this.parserEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ParserEnabledSpecified {
            get {
                return this.parserEnabledFieldSpecified;
            }
            set {
                this.parserEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PortalName {
            get {
                return this.portalNameField;
            }
            set {
                this.portalNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PortalUrl {
            get {
                return this.portalUrlField;
            }
            set {
                this.portalUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE PresenceEnabled {
            get {
                return this.presenceEnabledField;
            }
            set {
                this.presenceEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PresenceEnabledSpecified {
            get {
                return this.presenceEnabledFieldSpecified;
            }
            set {
                this.presenceEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ProductVersion {
            get {
                return this.productVersionField;
            }
            set {
                this.productVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProductVersionSpecified {
            get {

                return this.productVersionFieldSpecified;
            }
            set {
                this.productVersionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE QuickLaunchEnabled {
            get {
                return this.quickLaunchEnabledField;
            }
            set {
                this.quickLaunchEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuickLaunchEnabledSpecified {
            get {
                return this.quickLaunchEnabledFieldSpecified;
            }
            set {
                this.quickLaunchEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE HideSiteContentsLink {
            get {
                return this.hideSiteContentsLinkField;
            }
            set {
                this.hideSiteContentsLinkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HideSiteContentsLinkSpecified {
            get {
                return this.hideSiteContentsLinkFieldSpecified;
            }
            set {
                this.hideSiteContentsLinkFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE Subweb {
            get {
                return this.subwebField;
            }
            set {
                this.subwebField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubwebSpecified {
            get {
                return this.subwebFieldSpecified;
            }
            set {
                this.subwebFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE SyndicationEnabled {
            get {
                return this.syndicationEnabledField;
            }
            set {
                this.syndicationEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SyndicationEnabledSpecified {
            get {
                return this.syndicationEnabledFieldSpecified;
            }
            set {
                this.syndicationEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE Time24 {
            get {
                return this.time24Field;
            }
            set {
                this.time24Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Time24Specified {
            get {
                return this.time24FieldSpecified;
            }
            set {
                this.time24FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int TimeZone {
            get {
                return this.timeZoneField;
            }
            set {
                this.timeZoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeZoneSpecified {
            get {

                return this.timeZoneFieldSpecified;
            }
            set {
                this.timeZoneFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TreeViewEnabled {
            get {
                return this.treeViewEnabledField;
            }
            set {
                this.treeViewEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE EnableMinimalDownload {
            get {
                return this.enableMinimalDownloadField;
            }
            set {
                this.enableMinimalDownloadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableMinimalDownloadSpecified {
            get {
                return this.enableMinimalDownloadFieldSpecified;
            }
            set {
                this.enableMinimalDownloadFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE UIVersionConfigurationEnabled {
            get {
                return this.uIVersionConfigurationEnabledField;
            }
            set {
                this.uIVersionConfigurationEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UIVersionConfigurationEnabledSpecified {
            get {
                return this.uIVersionConfigurationEnabledFieldSpecified;
            }
            set {
                this.uIVersionConfigurationEnabledFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Returns a name to display in Visual Studio UI
        /// </summary>
        public override string ReadableElementName {
            get {
                if (!string.IsNullOrEmpty(this.Name)) {
                    return this.Name;
                }
                return base.Parent.ReadableElementName;
            }
        }
        
        /// <summary>
        /// Retrieve summary of the element for error lookup
        /// </summary>
        public override OBNOZO.Sdk.Model.ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true) {
            return BuildSummary(Title, "@WebTemplate - " + Name, affectedProperty, withLineInfo);
        }
        
        /// <summary>
        /// The attached site definition
        /// </summary>
        public AppWebSiteDefinition SiteDefinition { 
            get;
            set;
        }

        protected override void OnBuildUp(System.IServiceProvider serviceProvider)
        {
            base.OnBuildUp(serviceProvider);
            string path = GetWebTemplateManifestPath(this.ParentFeature);
            if (!string.IsNullOrEmpty(path))
            {
                var fileSystemServices = OBNOZO.Sdk.Utilities.ServiceProviderExtensions.GetService<OBNOZO.Sdk.Engine.IFileSystemServices>(serviceProvider);
                var deserializer = OBNOZO.Sdk.Utilities.ServiceProviderExtensions.GetService<OBNOZO.Sdk.Engine.IDeserializer>(serviceProvider);
                deserializer.Parent = this;
                var element = fileSystemServices.IfFileExistsDo<AppWebSiteDefinition>(this, this.ParentApplication, path, deserializer.FixNamespaceAndDeserialize<AppWebSiteDefinition>);
                if (element.IsSome)
                {
                    SiteDefinition = element.Value;
                    SiteDefinition.ManifestFile = path;
                    SiteDefinition.ManifestLocation = this.Name + ".webtemplate";
                    SiteDefinition.BuildUp(this, serviceProvider);
                }
            }
        }

        private string GetWebTemplateManifestPath(AppWebFeatureDefinition feature)
        {
            string expectedFile = this.Name + ".webtemplate";
            string path = System.IO.Path.Combine(feature.ManifestLocation, expectedFile);
            if (OBNOZO.Sdk.Helpers.LongFilenameHelper.FileExists(path))
            {
                return path;
            }
            return null;
        }

        /// <summary>
        /// The unique identifier for this package / SP Application Component to be used for dependency management
        /// </summary>
        public string UniqueIdentifier
        {
            get
            {
                return OBNOZO.Sdk.Dependencies.DependencyHelper.MakeSafeUniqueIdentifier(this, Title, Name);
            }
        }
        public bool IsSameId(string id) 
        { 
            if (id == UniqueIdentifier)
            {
                return true;
            }
            return false;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.Dictionary<string, string> DisplayProperties
        {
            get
            {
                return new System.Collections.Generic.Dictionary<string, string>
                {
                    { "Title", this.Title},
                    { Constants.ResourcePropertyKeys.DescriptionProperty, this.Description}
                };
            }
        }
    }
}
