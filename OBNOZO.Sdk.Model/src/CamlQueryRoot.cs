namespace OBNOZO.Sdk.Model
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class CamlQueryRoot
    {

        private LogicalJoinDefinition whereField;

        private OrderByDefinition orderByField;

        private LogicalTestDefinition eqField;

        private SimpleFieldRef fieldField;

        private ListPropertyDefinition listPropertyField;

        private LookupColumnDefinition lookupColumnField;

        private QueryColumnDefinition columnField;

        private QueryGetVarDefinition getVarField;

        private GroupByDefinition groupByField;

        private LogicalTestDefinition containsField;

        private LogicalTestDefinition beginsWithField;

        private string[] textField;

        public LogicalJoinDefinition Where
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

        public OrderByDefinition OrderBy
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

        public LogicalTestDefinition Eq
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

        public SimpleFieldRef Field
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

        public ListPropertyDefinition ListProperty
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

        public LookupColumnDefinition LookupColumn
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

        public QueryColumnDefinition Column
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

        public QueryGetVarDefinition GetVar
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

        public GroupByDefinition GroupBy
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

        public LogicalTestDefinition Contains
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

        public LogicalTestDefinition BeginsWith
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
