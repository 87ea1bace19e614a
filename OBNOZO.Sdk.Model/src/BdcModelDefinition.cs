/*
 * Reads a BdcModel entry of a feature's element manifest and, during build-up, loads the business
 * data model file it points to. OnBuildUp resolves Path against the folder of the parent feature's
 * manifest. If that file exists, it deserializes the file through the IFileSystemServices and
 * IDeserializer services and stores the result, which Model then exposes. The summary locates the
 * element by its Path attribute. Identity combines the parent's unique identifier with Path.
 */
namespace OBNOZO.Sdk.Model
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Xml.Serialization;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Helpers;
    using OBNOZO.Sdk.Utilities;

    /// <summary>
    /// Specifies that this property or collection of properties (XML element) is part of an XML document or schema.
    /// This will help to structure the results in e.g. Visual Studio Extensions.
    /// Title: BDCModel (BDCModels) - [Items][BdcModelDefinition]
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.ComponentModel.DescriptionAttribute("BDCModel")]
    [global::System.ComponentModel.CategoryAttribute("BDCModels")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class BdcModelDefinition : ElementManifestChild, global::OBNOZO.Sdk.Dependencies.IDependencyInformationProvider, IElementSummaryProvider {

        private BdcModelLobSystem[] lobSystemField;

        private string pathField;

        private bool validateModelField;

        /// <summary>
        /// XmlSerializer sets this when the ValidateModel attribute is present; while it is false,
        /// a false ValidateModel does not mean the XML said false.
        /// </summary>
        private bool validateModelFieldSpecified;

        /// <summary>
        /// Only SetModel writes this, so it stays null unless build-up found and deserialized the
        /// model file.
        /// </summary>
        private OBNOZO.Sdk.Model.BDC.Model _model;

        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("LobSystem")]
        public BdcModelLobSystem[] LobSystem {
            get {
                return this.lobSystemField;
            }
            set {
                this.lobSystemField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ValidateModel {
            get {
                return this.validateModelField;
            }
            set {
                this.validateModelField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValidateModelSpecified {
            get {
                return this.validateModelFieldSpecified;
            }
            set {
                this.validateModelFieldSpecified = value;
            }
        }

        public override ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            // For Path Models\Crm.bdcm the XPath becomes
            // /ns:Elements/ns:BdcModel[@Path='Models\Crm.bdcm'], which BuildSummary receives
            // together with withLineInfo.
            return BuildSummary(this.Path, string.Format("/ns:Elements/ns:BdcModel[@Path='{0}']", this.Path), affectedProperty, withLineInfo);
        }

        [XmlIgnore]
        public OBNOZO.Sdk.Model.BDC.Model Model
        {
            get { return _model; }
        }

        private void SetModel(OBNOZO.Sdk.Model.BDC.Model model)
        {
            _model = model;
        }

        protected override void OnBuildUp(System.IServiceProvider serviceProvider)
        {
            // The base build-up runs before this class reads ParentFeature and resolves the model
            // file.
            base.OnBuildUp(serviceProvider);
            // Path is relative to the feature manifest's folder: a manifest in ...\Feature1 with
            // Path Models\Crm.bdcm gives ...\Feature1\Models\Crm.bdcm.
            string modelFile =
                System.IO.Path.Combine(new FileInfo(this.ParentFeature.ManifestFile).Directory.FullName, this.Path);
            // A missing model file is not an error here; Model just stays null.
            if (LongFilenameHelper.FileExists(modelFile))
            {
                var fsservice = serviceProvider.GetService<OBNOZO.Sdk.Engine.IFileSystemServices>();
                var deserializer = serviceProvider.GetService<OBNOZO.Sdk.Engine.IDeserializer>();

                // The deserializer is passed as the action to run on the file, and the result
                // comes back as an option; only a present value is stored.
                var item = fsservice.IfFileExistsDo<OBNOZO.Sdk.Model.BDC.Model>(null, null, modelFile,
                    deserializer.Deserialize<OBNOZO.Sdk.Model.BDC.Model>);
                if (item.IsSome)
                {
                    this.SetModel(item.Value);
                }
            }
        }

        [XmlIgnore]
        public Dictionary<string, string> DisplayProperties
        {
            get
            {
                return new Dictionary<string, string>
                {
                    { "Path", Path }
                };
            }
        }

        public string UniqueIdentifier
        {
            get
            {
                // The identifier is built from the parent's identifier and Path, so it depends on
                // the parent being built up.
                return DependencyHelper.MakeSafeUniqueIdentifier(this, new string[] { Parent.UniqueIdentifier, Path });
            }
        }

        public string ReadableElementName
        {
            get
            {
                return HelperFunctions.ReturnPropertyWhichIsNotNull(new string[] { Path });
            }
        }

        /// <summary>
        /// This is an exact, case-sensitive string comparison against the full unique identifier,
        /// so a bare Path never matches.
        /// </summary>
        public bool IsSameId(string id)
        {
            if (this.UniqueIdentifier == id)
            {
                return true;
            }
            return false;
        }
    }
}
