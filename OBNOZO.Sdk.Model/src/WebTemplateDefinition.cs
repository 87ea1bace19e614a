namespace OBNOZO.Sdk.Model
{
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Engine;
    using OBNOZO.Sdk.Helpers;
    using OBNOZO.Sdk.Utilities;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Xml.Serialization;

    [GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/WebTemplate", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa543624.aspx", Title="WebTemplate Element (Upgrade)")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff408392.aspx")]
    [CategoryAttribute("WebTemplates")]
    [DescriptionAttribute("WebTemplates")]
    [DependencyInformationAttribute(CanContainElements=true)]
    public class WebTemplateDefinition : ElementManifestChild, IDependencyInformationProvider, IElementSummaryProvider {
        
        private string[] textField;

        private int adjustHijriDaysField;

        private bool adjustHijriDaysFieldSpecified;

        private string alternateCssUrlField;

        private string alternateHeaderField;

        private int baseTemplateIDField = -1;

        private string baseTemplateNameField;

        private int baseConfigurationIDField = -1;

        private int calendarTypeField;

        private bool calendarTypeFieldSpecified;

        private int collationField;

        private bool collationFieldSpecified;

        private TRUEFALSE containsDefaultListsField;

        private bool containsDefaultListsFieldSpecified;

        private string customizedCssFilesField;

        private string customJSUrlField;

        private string descriptionField;

        private string displayCategoryField;

        private TRUEFALSE excludeFromOfflineClientField;

        private bool excludeFromOfflineClientFieldSpecified;

        private string imageUrlField;

        private int localeField;

        private bool localeFieldSpecified;

        private string nameField;

        private TRUEFALSE parserEnabledField;

        private bool parserEnabledFieldSpecified;

        private string portalNameField;

        private string portalUrlField;

        private TRUEFALSE presenceEnabledField;

        private bool presenceEnabledFieldSpecified;

        private int productVersionField;

        private bool productVersionFieldSpecified;

        private TRUEFALSE quickLaunchEnabledField;

        private bool quickLaunchEnabledFieldSpecified;

        private TRUEFALSE hideSiteContentsLinkField;

        private bool hideSiteContentsLinkFieldSpecified;

        private TRUEFALSE subwebField;

        private bool subwebFieldSpecified;

        private TRUEFALSE syndicationEnabledField;

        private bool syndicationEnabledFieldSpecified;

        private TRUEFALSE time24Field;

        private bool time24FieldSpecified;

        private int timeZoneField;

        private bool timeZoneFieldSpecified;

        private string titleField;

        private string treeViewEnabledField;

        private TRUEFALSE enableMinimalDownloadField;

        private bool enableMinimalDownloadFieldSpecified;

        private TRUEFALSE uIVersionConfigurationEnabledField;

        private bool uIVersionConfigurationEnabledFieldSpecified;

        private const string XPathTemplate = "/ns:Elements/ns:WebTemplate[@Name='{0}']";

        [XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public int AdjustHijriDays {
            get {
                return this.adjustHijriDaysField;
            }
            set {
                this.adjustHijriDaysField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool AdjustHijriDaysSpecified {
            get {
                return this.adjustHijriDaysFieldSpecified;
            }
            set {
                this.adjustHijriDaysFieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string AlternateCssUrl {
            get {
                return this.alternateCssUrlField;
            }
            set {
                this.alternateCssUrlField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string AlternateHeader {
            get {
                return this.alternateHeaderField;
            }
            set {
                this.alternateHeaderField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public int BaseTemplateID {
            get {
                return this.baseTemplateIDField;
            }
            set {
                this.baseTemplateIDField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string BaseTemplateName {
            get {
                return this.baseTemplateNameField;
            }
            set {
                this.baseTemplateNameField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public int BaseConfigurationID {
            get {
                return this.baseConfigurationIDField;
            }
            set {
                this.baseConfigurationIDField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public int CalendarType {
            get {
                return this.calendarTypeField;
            }
            set {
                this.calendarTypeField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool CalendarTypeSpecified {
            get {
                return this.calendarTypeFieldSpecified;
            }
            set {
                this.calendarTypeFieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public int Collation {
            get {
                return this.collationField;
            }
            set {
                this.collationField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool CollationSpecified {
            get {
                return this.collationFieldSpecified;
            }
            set {
                this.collationFieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public TRUEFALSE ContainsDefaultLists {
            get {
                return this.containsDefaultListsField;
            }
            set {
                this.containsDefaultListsField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool ContainsDefaultListsSpecified {
            get {
                return this.containsDefaultListsFieldSpecified;
            }
            set {
                this.containsDefaultListsFieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CustomizedCssFiles {
            get {
                return this.customizedCssFilesField;
            }
            set {
                this.customizedCssFilesField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CustomJSUrl {
            get {
                return this.customJSUrlField;
            }
            set {
                this.customJSUrlField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string DisplayCategory {
            get {
                return this.displayCategoryField;
            }
            set {
                this.displayCategoryField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public TRUEFALSE ExcludeFromOfflineClient {
            get {
                return this.excludeFromOfflineClientField;
            }
            set {
                this.excludeFromOfflineClientField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool ExcludeFromOfflineClientSpecified {
            get {
                return this.excludeFromOfflineClientFieldSpecified;
            }
            set {
                this.excludeFromOfflineClientFieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string ImageUrl {
            get {
                return this.imageUrlField;
            }
            set {
                this.imageUrlField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public int Locale {
            get {
                return this.localeField;
            }
            set {
                this.localeField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool LocaleSpecified {
            get {
                return this.localeFieldSpecified;
            }
            set {
                this.localeFieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public TRUEFALSE ParserEnabled {
            get {
                return this.parserEnabledField;
            }
            set {
                this.parserEnabledField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool ParserEnabledSpecified {
            get {
                return this.parserEnabledFieldSpecified;
            }
            set {
                this.parserEnabledFieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string PortalName {
            get {
                return this.portalNameField;
            }
            set {
                this.portalNameField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string PortalUrl {
            get {
                return this.portalUrlField;
            }
            set {
                this.portalUrlField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public TRUEFALSE PresenceEnabled {
            get {
                return this.presenceEnabledField;
            }
            set {
                this.presenceEnabledField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool PresenceEnabledSpecified {
            get {
                return this.presenceEnabledFieldSpecified;
            }
            set {
                this.presenceEnabledFieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public int ProductVersion {
            get {
                return this.productVersionField;
            }
            set {
                this.productVersionField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool ProductVersionSpecified {
            get {
                return this.productVersionFieldSpecified;
            }
            set {
                this.productVersionFieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public TRUEFALSE QuickLaunchEnabled {
            get {
                return this.quickLaunchEnabledField;
            }
            set {
                this.quickLaunchEnabledField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool QuickLaunchEnabledSpecified {
            get {
                return this.quickLaunchEnabledFieldSpecified;
            }
            set {
                this.quickLaunchEnabledFieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public TRUEFALSE HideSiteContentsLink {
            get {
                return this.hideSiteContentsLinkField;
            }
            set {
                this.hideSiteContentsLinkField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool HideSiteContentsLinkSpecified {
            get {
                return this.hideSiteContentsLinkFieldSpecified;
            }
            set {
                this.hideSiteContentsLinkFieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public TRUEFALSE Subweb {
            get {
                return this.subwebField;
            }
            set {
                this.subwebField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool SubwebSpecified {
            get {
                return this.subwebFieldSpecified;
            }
            set {
                this.subwebFieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public TRUEFALSE SyndicationEnabled {
            get {
                return this.syndicationEnabledField;
            }
            set {
                this.syndicationEnabledField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool SyndicationEnabledSpecified {
            get {
                return this.syndicationEnabledFieldSpecified;
            }
            set {
                this.syndicationEnabledFieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public TRUEFALSE Time24 {
            get {
                return this.time24Field;
            }
            set {
                this.time24Field = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool Time24Specified {
            get {
                return this.time24FieldSpecified;
            }
            set {
                this.time24FieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public int TimeZone {
            get {
                return this.timeZoneField;
            }
            set {
                this.timeZoneField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool TimeZoneSpecified {
            get {
                return this.timeZoneFieldSpecified;
            }
            set {
                this.timeZoneFieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string TreeViewEnabled {
            get {
                return this.treeViewEnabledField;
            }
            set {
                this.treeViewEnabledField = value;
            }
        }

        [XmlAttributeAttribute()]
        public TRUEFALSE EnableMinimalDownload {
            get {
                return this.enableMinimalDownloadField;
            }
            set {
                this.enableMinimalDownloadField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool EnableMinimalDownloadSpecified {
            get {
                return this.enableMinimalDownloadFieldSpecified;
            }
            set {
                this.enableMinimalDownloadFieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
        public TRUEFALSE UIVersionConfigurationEnabled {
            get {
                return this.uIVersionConfigurationEnabledField;
            }
            set {
                this.uIVersionConfigurationEnabledField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool UIVersionConfigurationEnabledSpecified {
            get {
                return this.uIVersionConfigurationEnabledFieldSpecified;
            }
            set {
                this.uIVersionConfigurationEnabledFieldSpecified = value;
            }
        }

        #region ElementManifestChild Members

        public override string ReadableElementName
        {
            get { return !string.IsNullOrEmpty(Name) ? Name : base.Parent.ReadableElementName; }
        }

        public override ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {

            return BuildSummary(Title, string.Format(XPathTemplate, Name), affectedProperty, withLineInfo);
        }

        /// <summary>
        /// If this web template comes with a onet.xml file, you can access all
        /// its contents at this property.
        /// </summary>
        public SiteDefinition SiteDefinition { get; set; }
        protected override void OnBuildUp(IServiceProvider serviceProvider)
        {
            base.OnBuildUp(serviceProvider);
            string str = this.GetPathToOnetXml(base.ParentFeature);
            if (!string.IsNullOrEmpty(str))
            {
                Option<SiteDefinition> option = serviceProvider.GetService<IFileSystemServices>().IfFileExistsDo<SiteDefinition>(this, base.ParentApplication, str, new Func<Stream, SiteDefinition>(serviceProvider.GetService<IDeserializer>().FixNamespaceAndDeserialize<SiteDefinition>));
                if (option.IsSome)
                {
                    this.SiteDefinition = option.Value;
                    this.SiteDefinition.ManifestFile = str;
                    this.SiteDefinition.ManifestLocation = this.Name + @"\onet.xml";
                    this.SiteDefinition.BuildUp(this, serviceProvider);
                }
            }
        }
        private string GetPathToOnetXml(FeatureDefinition featureDefinition)
        {
            string name = this.Name;
            string path = name + @"\onet.xml";
            string path2 = Path.Combine(featureDefinition.ManifestLocation, path);
            if (LongFilenameHelper.FileExists(path2))
            {
                return path2;
            }
            return null;
        }
        #endregion

        #region IDependencyInformationProvider Members

        public string UniqueIdentifier
        {
            get { return DependencyHelper.MakeSafeUniqueIdentifier(this, this.Title, this.Name); }
        }

        public bool IsSameId(string id)
        {
            if (id == this.UniqueIdentifier)
                return true;
            return false;
        }
        #endregion

        [XmlIgnore]
        public System.Collections.Generic.Dictionary<String, String> DisplayProperties
        {
            get
            {
                return new System.Collections.Generic.Dictionary<String, String> { 
                  { "Title", this.Title }, 
                  { "Description", this.Description } };
            }
        }
    }
}
