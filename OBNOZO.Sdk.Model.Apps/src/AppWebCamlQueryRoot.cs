namespace OBNOZO.Sdk.Model.Apps 
{
    using System.Xml.Serialization;
    using OBNOZO.Sdk;
    using Sdk;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SchemaUrl(@"http://msdn.microsoft.com/en-us/library/ms457125.aspx", Title=@"Expr2 Element (View)")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [SchemaUrl(@"http://msdn.microsoft.com/en-us/library/bb266272.aspx", Title=@"Query Element (DeploymentManifest - SPWebPart)")]
    [SchemaUrl(@"http://msdn.microsoft.com/en-us/library/ms465983.aspx", Title=@"Expr1 Element (View)")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    public class AppWebCamlQueryRoot
    {
        
        private AppWebLogicalJoinDefinition whereField;
        
        private AppWebOrderByDefinition orderByField;
        
        private AppWebLogicalTestDefinition eqField;
        
        private AppWebSimpleFieldRef fieldField;
        
        private AppWebListPropertyDefinition listPropertyField;
        
        private AppWebLookupColumnDefinition lookupColumnField;
        
        private AppWebQueryColumnDefinition columnField;
        
        private AppWebQueryGetVarDefinition getVarField;
        
        private AppWebGroupByDefinition groupByField;
        
        private AppWebLogicalTestDefinition containsField;
        
        private AppWebLogicalTestDefinition beginsWithField;
        
        private string[] textField;
        
        public AppWebLogicalJoinDefinition Where
        {
            get
            {
                return this.whereField;
            }
            set
            {
                this.whereField = value;
            }
        }
        
        public AppWebOrderByDefinition OrderBy
        {
            get
            {
                return this.orderByField;
            }
            set
            {
                this.orderByField = value;
            }
        }
        
        public AppWebLogicalTestDefinition Eq
        {
            get
            {
                return this.eqField;
            }
            set
            {
                this.eqField = value;
            }
        }
        
        public AppWebSimpleFieldRef Field
        {
            get
            {
                return this.fieldField;
            }
            set
            {
                this.fieldField = value;
            }
        }
        
        public AppWebListPropertyDefinition ListProperty
        {
            get
            {
                return this.listPropertyField;
            }
            set
            {
                this.listPropertyField = value;
            }
        }
        
        public AppWebLookupColumnDefinition LookupColumn
        {
            get
            {
                return this.lookupColumnField;
            }
            set
            {
                this.lookupColumnField = value;
            }
        }
        
        public AppWebQueryColumnDefinition Column
        {
            get
            {
                return this.columnField;
            }
            set
            {
                this.columnField = value;
            }
        }
        
        public AppWebQueryGetVarDefinition GetVar
        {
            get
            {
                return this.getVarField;
            }
            set
            {
                this.getVarField = value;
            }
        }
        
        public AppWebGroupByDefinition GroupBy
        {
            get
            {
                return this.groupByField;
            }
            set
            {
                this.groupByField = value;
            }
        }
        
        public AppWebLogicalTestDefinition Contains
        {
            get
            {
                return this.containsField;
            }
            set
            {
                this.containsField = value;
            }
        }
        
        public AppWebLogicalTestDefinition BeginsWith
        {
            get
            {
                return this.beginsWithField;
            }
            set
            {
                this.beginsWithField = value;
            }
        }
        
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
    }
}
