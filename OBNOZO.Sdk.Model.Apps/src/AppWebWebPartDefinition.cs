#pragma warning disable 1591

namespace OBNOZO.Sdk.Model.Apps {
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Utilities;
    using System.ComponentModel;
    using System.IO;
    using System.Reflection;
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/Module/File/AllUsersWebPart", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Project/Configurations/Configuration/Modules/Module/File/AllUsersWebPart", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Project/Modules/Module/File/AllUsersWebPart", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff604028.aspx", Title="AllUsersWebPart Element (List)")]
    [Category("AllUserWebParts")]
    [Description("AllUsersWebPart")]
    public class AppWebWebPartDefinition : ChildItem<AppWebFileDefinition>, IDependencyInformationProvider, IElementSummaryProvider
    {
        
        private string[] textField;
        
        private int webPartOrderField;
        
        private bool webPartOrderFieldSpecified;
        
        private string webPartZoneIDField;
        
        private string idField;
        
        private string text;

        private string title;

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int WebPartOrder
        {
            get
            {
                return this.webPartOrderField;
            }
            set
            {
                this.webPartOrderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WebPartOrderSpecified
        {
            get
            {
                return this.webPartOrderFieldSpecified;
            }
            set
            {
                this.webPartOrderFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WebPartZoneID
        {
            get
            {
                return this.webPartZoneIDField;
            }
            set
            {
                this.webPartZoneIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [XmlIgnore]
        public string ReadableElementName
        {
            get
            {
                if (!string.IsNullOrEmpty(TypeName))
                {
                    if (TypeName.Contains("."))
                    {
                        var theTypeName = TypeName.Substring(TypeName.LastIndexOf(".", StringComparison.CurrentCultureIgnoreCase) + 1);
                        if (!string.IsNullOrEmpty(WebPartZoneID))
                        {
                            return theTypeName + " in zone " + WebPartZoneID;
                        }
                        return theTypeName;
                    }
                    return TypeName;
                }
                if (!string.IsNullOrEmpty(ID))
                {
                    return ID;
                }

                return this.WebPartZoneID + "_" + this.WebPartOrder;
            }
        }

        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            return Parent.GetSummary(affectedProperty, withLineInfo);
        }
        #region webpart explicit prop

        [XmlIgnore]
        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
            }
        }

        [XmlIgnore]
        public string Description
        {
            get;
            set;
        }

        [XmlIgnore]
        public string Assembly
        {
            get;
            private set;
        }

        [XmlIgnore]
        public string TypeName
        {
            get;
            private set;
        }

        [XmlIgnore]
        public string FrameType
        {
            get;
            private set;
        }

        [XmlIgnore]
        public string FrameState
        {
            get;
            private set;
        }

        [XmlIgnore]
        public Dictionary<string, string> Properties
        { get; private set; }
        #endregion

        protected override void OnBuildUp(System.IServiceProvider serviceProvider)
        {
            if (this.Text != null)
            {
                var cdataText = string.Join(string.Empty, this.Text);
                if (cdataText.Contains("<WebPart"))
                {
                    //It is a webpart, standard process
                    DeserializeWebPart(serviceProvider, cdataText);
                }
                else if (cdataText.Contains("<webParts"))
                {
                    //It is a collection of webparts not serialized with the webpart part type.
                    DeserializewebParts(serviceProvider, cdataText);
                }
            }
        }

        private void DeserializeWebPart(IServiceProvider serviceProvider, string cdataText)
        {
            try
            {
                this.text = cdataText;
                var fileServices = serviceProvider.GetService<OBNOZO.Sdk.Engine.IFileSystemServices>();
                var deserializer = serviceProvider.GetService<OBNOZO.Sdk.Engine.IDeserializer>();
                var filename = Path.GetTempFileName();
                try
                {
                    File.WriteAllText(filename, cdataText);
                    var deserializedWebPart = fileServices.IfFileExistsDo(null, null, filename, deserializer.Deserialize<WebPart>);
                    if (deserializedWebPart.IsSome)
                    {
                        var webPart = deserializedWebPart.Value;
                        Title = webPart.Title;
                        Description = webPart.Description;
                        FrameState = webPart.FrameState;
                        FrameType = webPart.FrameType;
                        Assembly = webPart.Assembly;
                        TypeName = webPart.TypeName;
                        Properties = new Dictionary<string, string>();
                        foreach (var p in webPart.GetType().GetProperties())
                        {
                            var value = p.GetValue(webPart, null);
                            if (value != null)
                            {
                                this.Properties.Add(p.Name, value.ToString());
                            }
                        }
                    }
                }
                finally
                {
                    File.Delete(filename);
                }
            }
            catch
            {

            }
        }

        private void DeserializewebParts(IServiceProvider serviceProvider, string cdataText)
        {
            try
            {
                var fileServices = serviceProvider.GetService<OBNOZO.Sdk.Engine.IFileSystemServices>();
                var deserializer = serviceProvider.GetService<OBNOZO.Sdk.Engine.IDeserializer>();
                var filename = Path.GetTempFileName();
                try
                {
                    File.WriteAllText(filename, cdataText);
                    var deserializedWebPart = fileServices.IfFileExistsDo(null, null, filename, deserializer.Deserialize<webParts>);
                    if (deserializedWebPart.IsSome)
                    {
                        var webPart = deserializedWebPart.Value.Items;
                        if (webPart.Length > 0)
                        {
                            var firstWebPart = webPart[0];
                            Title = firstWebPart.Title;
                            Description = firstWebPart.Description;
                            Assembly = firstWebPart.Assembly;
                            TypeName = firstWebPart.TypeName;
                            FrameState = this.GetWebPartProperty(firstWebPart, "ChromeState");
                            FrameType = this.GetWebPartProperty(firstWebPart, "ChromeType");
                            Properties = new Dictionary<string, string>();
                            foreach (var p in firstWebPart.Properties)
                            {
                                this.Properties.Add(p.name, p.Value);
                            }
                        }
                    }
                }
                finally
                {
                    File.Delete(filename);
                }
            }
            catch
            {

            }
        }

        private string GetWebPartProperty(OBNOZO.Sdk.Model.webPart firstWebPart, string propertyName)
        {
            foreach (var p in firstWebPart.Properties)
            {
                if (p.name == propertyName)
                {
                    return p.Value;
                }
            }
            return null;
        }


        #region IDependencyInformationProvider Members

        /// <summary>
        /// Gets the unique identifier.
        /// </summary>
        /// <value>The unique identifier.</value>
        [XmlIgnore]
        public string UniqueIdentifier
        {
            get
            {
                return DependencyHelper.MakeSafeUniqueIdentifier(this, this.Parent.UniqueIdentifier, this.WebPartZoneID, this.WebPartOrder.ToString());
            }
        }


        /// <summary>
        /// Determines whether the id represents this element.
        /// </summary>
        /// <param name="id">The unique identifier.</param>
        /// <returns></returns>
        public bool IsSameId(string id)
        {
            return false;
        }

        #endregion

        [XmlIgnore]
        public Dictionary<string, string> DisplayProperties
        {
            get
            {
                return new Dictionary<string, string>() { 
                    {"WebPartOrder",WebPartOrder.ToString()},
                    {"WebPartZoneID",WebPartZoneID},
                    {"Title",this.LocalizedTitle},
                    {"Description",this.LocalizedDescription},
                    {"Type",this.TypeName},
                    {"Assembly",this.Assembly},
                
                };
            }
        }

        [XmlIgnore]
        public string LocalizedTitle
        {
            get { return this.GetResourceString(this.Title, this.Title, true); }
        }

        [XmlIgnore]
        public string LocalizedDescription
        {
            get { return this.GetResourceString(this.Description, this.Description, true); }
        }
    }
}
#pragma warning restore 1591
