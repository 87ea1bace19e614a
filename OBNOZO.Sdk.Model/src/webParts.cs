namespace OBNOZO.Sdk.Model {
    using System.Xml.Serialization;
    using OBNOZO.Sdk.Model.Extensions;
    
    /// <summary>Root of a .webpart file.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class webParts {
        
        [System.Xml.Serialization.XmlElementAttribute("webPart", Namespace="http://schemas.microsoft.com/WebPart/v3")]
        public webPart[] Items { get; set; }
    }
    
    /*
     * A web part in the version 3 format (.webpart file): meta data naming its class and a list of
     * data properties. Title, Description, Assembly and TypeName are read from those, the last two
     * by splitting the assembly-qualified type name at its first comma.
     */
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/WebPart/v3")]
    public class webPart {
        
        public webPartMetaData metaData { get; set; }

        public webPartData data { get; set; }

        [XmlIgnore]
        public webPartDataProperty[] Properties {
            get { return data != null && data.properties != null ? data.properties : new webPartDataProperty[0]; }
        }

        [XmlIgnore]
        public string Title {
            get { return Properties.GetValue("Title"); }
        }

        [XmlIgnore]
        public string Description {
            get { return Properties.GetValue("Description"); }
        }

        [XmlIgnore]
        public string TypeName {
            get { return TypeNamePart(0); }
        }

        [XmlIgnore]
        public string Assembly {
            get { return TypeNamePart(1); }
        }

        private string TypeNamePart(int part) {
            if (metaData == null || metaData.type == null || string.IsNullOrEmpty(metaData.type.name)) {
                return null;
            }
            var parts = metaData.type.name.Split(new[] { ',' }, 2);
            return parts.Length > part ? parts[part].Trim() : null;
        }
    }
}
