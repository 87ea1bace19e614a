namespace OBNOZO.Sdk.Model {
    using System;
    using System.Xml;
    using OBNOZO.Sdk.Utilities;
    using System.Collections.Generic;
    using OBNOZO.Sdk.Dependencies;

    [Serializable]
    [System.ComponentModel.Category("Receivers")]
    [System.ComponentModel.Description("Receiver")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms472893.aspx")]
    [System.CodeDom.Compiler.GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/Receivers/Receiver", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms472893.aspx", Title = "Receiver Element (Event)")]
    public partial class ReceiverDefinition : OBNOZO.Sdk.Model.ElementManifestChild, OBNOZO.Sdk.Dependencies.IDependencyInformationProvider, IElementSummaryProvider {
        private const string XPathTemplate = "/ns:Elements/ns:Receivers/ns:Receiver/ns:Name[text()='{0}']";

        private string nameField;
        private EventReceiverSynchronization synchronizationField;
        private bool synchronizationFieldSpecified;
        private EventReceiverType typeField;
        private bool typeFieldSpecified;
        private string sequenceNumberField;
        private string urlField;
        private string assemblyField;
        private string classField;
        private string dataField;
        private string filterField;
        private string solutionIdField;
        private string sourceIdField;
        private string sourceTypeField;

        public override ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            return base.BuildSummary(Name, string.Format(XPathTemplate, Name), affectedProperty, withLineInfo);
        }

        #region IDependencyInformationProvider

        [System.Xml.Serialization.XmlIgnore]
        public Dictionary<string, string> DisplayProperties
        {
            get { return 
                new Dictionary<string, string>
                {
                  { "Name", Name }
                };
            }
        }

        public String UniqueIdentifier
        {
            get { return DependencyHelper.MakeSafeUniqueIdentifier(this, this.Parent.Parent.UniqueIdentifier, this.Name, this.Assembly); }
        }

        public String ReadableElementName
        {
            get { return this.Name; }
        }

        public Boolean IsSameId(String id)
        {
            if (id == this.Name) return true;
            return false;
        }

        #endregion

        public string Name {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        public EventReceiverSynchronization Synchronization {
            get { return this.synchronizationField; }
            set { this.synchronizationField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool SynchronizationSpecified {
            get { return this.synchronizationFieldSpecified; }
            set { this.synchronizationFieldSpecified = value; }
        }

        public EventReceiverType Type {
            get { return this.typeField; }
            set { this.typeField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool TypeSpecified {
            get { return this.typeFieldSpecified; }
            set { this.typeFieldSpecified = value; }
        }

        public string SequenceNumber {
            get { return this.sequenceNumberField; }
            set { this.sequenceNumberField = value; }
        }

        public string Url {
            get { return this.urlField; }
            set { this.urlField = value; }
        }

        public string Assembly {
            get { return this.assemblyField; }
            set { this.assemblyField = value; }
        }

        public string Class {
            get { return this.classField; }
            set { this.classField = value; }
        }

        public string Data {
            get { return this.dataField; }
            set { this.dataField = value; }
        }

        public string Filter {
            get { return this.filterField; }
            set { this.filterField = value; }
        }

        public string SolutionId {
            get { return this.solutionIdField; }
            set { this.solutionIdField = value; }
        }

        public string SourceId {
            get { return this.sourceIdField; }
            set { this.sourceIdField = value; }
        }

        public string SourceType {
            get { return this.sourceTypeField; }
            set { this.sourceTypeField = value; }
        }

        public ReceiverDefinition() {
        }
    }
}
