namespace OBNOZO.Sdk.Model
{
    using System;
    using OBNOZO.Sdk.Utilities;

    /// <summary>
    /// <para xml:lang="en">
    ///<quote>
    ///The <b>Feature</b> element declares a practical Feature to be deployed to an app web.<br /><br />The <b>Feature (AppHostWebFeatures)</b> element is a child element of an AppHostWebFeatures element. The <b>Feature (AppHostWebFeatures)</b> element can have child <a href="jj997136.aspx">Property element (FeaturePropertyDefinitions complexType) (AppHostWebFeatures)</a> element that declare properties on the <b>Feature (AppHostWebFeatures)</b> element instance.
    ///</quote><para class='SchemaRef'>Reference: </para><a href="http://msdn.microsoft.com/en-us/library/jj997117.aspx">Feature element (AppHostWebFeatures)</a><br /><para class='SchemaRef'>Includes:</para><ul><li><a href="jj997136.aspx">Property element (FeaturePropertyDefinitions complexType) (AppHostWebFeatures)</a></li></ul>
    ///<para class=\"Schema\"><strong>Schema</strong>: AppHostManifest.xsd<br />
    ///<strong>Target Namespace</strong>: <code>http://schemas.microsoft.com/sharepoint/AppWeb</code><br />
    ///<strong>XPath</strong>: <code>/Project/Configurations/Configuration/WebFeatures/Feature</code><br />
    ///<strong>XPath</strong>: <code>/Project/Configurations/Configuration/SiteFeatures/Feature</code><br />
    ///<para>
    ///<strong>XSD element location</strong>: /Project/Configurations/Configuration/SiteFeatures/Feature<br />
    ///<strong>XSD element location</strong>: /Project/Configurations/Configuration/WebFeatures/Feature<br /></para></para>
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [System.CodeDom.Compiler.GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
    [XPath("/Project/Configurations/Configuration/WebFeatures/Feature", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/jj997117.aspx", Title = "Feature element (AppHostWebFeatures)")]
    [XPath("/Project/Configurations/Configuration/SiteFeatures/Feature", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    public class FeatureTemplateReference
    {
        /// <summary>
        /// Property on a <strong>Feature (AppHostWebFeatures)</strong> element instance.
        /// </summary>

        [System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable=false)]
        public FeaturePropertyDefinition[] Properties {get; set;}

        /// <summary>
        /// The <strong>ID</strong> attribute specifies the GUID of the Feature that this <strong>Feature (AppHostWebFeatures)</strong> element refers to.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public System.String ID {get; set;}

        /// <summary>
        /// The <strong>Name</strong> attribute specifies the name of the Feature that the <strong>Feature (AppHostWebFeatures)</strong> element instance refers to.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public System.String Name {get; set;}

        /// <summary>
        /// The <strong>SourceVersion</strong> attribute contains the Short-Semantic Version from the WebApplication package language file <a href="http://msdn.microsoft.com/library/17f429c5-e1bd-4e6b-a2db-a487acb636c1.aspx">(https://msdn.microsoft.com/en-us/library/office/17f429c5-e1bd-4e6b-a2db-a487acb636c1.aspx)</a>. The value of this attribute can be matched against the <strong>SourceVersion</strong> attribute in the <a href="jj997139.aspx">AppHostWebFeatures element</a> element of the app package AppManifest file if the apps loads resources from the WebApplication package.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public System.String SourceVersion {get; set;}
    }
}
