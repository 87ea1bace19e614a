namespace OBNOZO.Sdk.Model
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;



    /// <summary>
    /// Represents the "LabelType" complex type.
    /// </summary>
    [Serializable()]
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls/Label", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/Label", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/Label", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/Label", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls/Label", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Label", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/Label", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/Label", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls/Label", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls/Label", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls/Label", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458414.aspx", Title="Label Element")]
    public class LabelType
    {
        
        private string forIdField;
        
        private string idField;
        
        private string labelTextField;

        private string image16by16Field;
        
        private string image16by16ClassField;
        
        private string image16by16LeftField;
        
        private string image16by16TopField;

        private string sequenceField;

        private string templateAliasField;

        private string queryCommandField;
        
        private string commandField;
        
        [XmlAttributeAttribute()]
        public string ForId
        {
            get
            {
                return this.forIdField;
            }
            set
            {
                this.forIdField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Id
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
        
        [XmlAttributeAttribute()]
        public string LabelText
        {
            get
            {
                return this.labelTextField;
            }
            set
            {
                this.labelTextField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Image16by16
        {
            get
            {
                return this.image16by16Field;
            }
            set
            {
                this.image16by16Field = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Image16by16Class
        {
            get
            {
                return this.image16by16ClassField;
            }
            set
            {
                this.image16by16ClassField = value;
            }
        }
        
        [XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string Image16by16Left
        {
            get
            {
                return this.image16by16LeftField;
            }
            set
            {
                this.image16by16LeftField = value;
            }
        }
        
        [XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string Image16by16Top
        {
            get
            {
                return this.image16by16TopField;
            }
            set
            {
                this.image16by16TopField = value;
            }
        }
        
        [XmlAttributeAttribute(DataType="integer")]
        public string Sequence
        {
            get
            {
                return this.sequenceField;
            }
            set
            {
                this.sequenceField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string TemplateAlias
        {
            get
            {
                return this.templateAliasField;
            }
            set
            {
                this.templateAliasField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string QueryCommand
        {
            get
            {
                return this.queryCommandField;
            }
            set
            {
                this.queryCommandField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Command
        {
            get
            {
                return this.commandField;
            }
            set
            {
                this.commandField = value;
            }
        }
    }

}
