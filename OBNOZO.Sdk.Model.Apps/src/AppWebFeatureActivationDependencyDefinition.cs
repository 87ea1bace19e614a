namespace OBNOZO.Sdk.Model.Apps
{
  using System.ComponentModel;
  using System.Linq;

  using OBNOZO.Sdk.Engine;
  using OBNOZO.Sdk.Model.Extensions;
  using OBNOZO.Sdk.SPAddins.Helpers;

  using System.Xml;
  using System.Xml.Serialization;

  [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
  [Category("FeatureActivationDependencies")]
  [System.ComponentModel.DescriptionAttribute("FeatureActivationDependency")]
  [OBNOZO.Sdk.XPathAttribute("/Feature/ActivationDependencies/ActivationDependency", Namespace = "http://schemas.microsoft.com/sharepoint/")]
  [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff512761.aspx")]
  [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj997196.aspx", Title = "ActivationDependency element (FeatureActivationDependencyDefinitions complexType) (AppHostWebFeatures)")]
  public class AppWebFeatureActivationDependencyDefinition : ChildItem<AppWebFeatureDefinition>, IElementSummaryProvider
  {
    [XmlAttribute]
    public string FeatureId { get; set; }

    [XmlAttribute]
    public string MinimumVersion { get; set; }

    [XmlAttribute]
    public string SolutionId { get; set; }

    [XmlAttribute]
    public string SolutionTitle { get; set; }

    [XmlAttribute]
    public string SolutionName { get; set; }

    [XmlAttribute]
    public string SolutionUrl { get; set; }

    [XmlAttribute]
    public string FeatureTitle { get; set; }

    [XmlAttribute]
    public string FeatureDescription { get; set; }

    [XmlIgnore]
    public string DependantFeatureName
    {
      get
      {
        var depFeature = this.Parent.Parent.Parent.Parent.ChildsOfType<AppWebFeatureDefinition>().Where(q => FeatureHelper.IsSameFeatureId(q.Id, this.FeatureId)).FirstOrDefault();
        if (depFeature == null)
        {
          return "unknown entity";
        }

        return depFeature.FeatureName;
      }
    }

    [XmlIgnore]
    public string ManifestFile { get { return this.Parent.Parent.ManifestFile; } }

    [XmlIgnore]
    public string ManifestLocation { get { return this.Parent.Parent.ManifestLocation; } }

    [XmlIgnore]
    public string ReadableElementName
    {
      get { return this.FeatureId; }
    }

    public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
    {
      var parentSummary = this.Parent.GetSummary(affectedProperty);
      var info = withLineInfo ? Location.Find(parentSummary.TempFileName, string.Format("<ActivationDependency FeatureId=\"{0}\" ", this.FeatureId), affectedProperty) : new NulloXmlElementInfo();
      parentSummary.LineNumber = info.LineNumber;
      parentSummary.LinePosition = info.LinePosition;
      return parentSummary;
    }
  }
}
