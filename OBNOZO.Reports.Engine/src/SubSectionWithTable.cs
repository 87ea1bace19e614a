/*
 * Describes a report subsection whose table is sent to the page as JSON. A TableGrid holds column
 * definitions and rows, and each TableGridRow keeps its cell values in a dictionary and may own a
 * nested child grid. TableRowsAsJSON walks the rows through GetRowData, which recurses into nested
 * grids. It adds child rows under "cols", the child grid's column settings under "detailprops" and
 * an optional grouping under "detailrowgroup", and it adds the parent grid's detail template ID to
 * every row. Rows must be filled with AddRowValue before the JSON is read.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;

namespace OBNOZO.Reports.Engine
{
    public class SubSectionWithTable
    {
        private string _id;
        private string _title;
        private string _description;
        private bool _hideSubSectionHeadline;
        private TableGrid _tableGrid;

        public SubSectionWithTable() 
        {             
        }

        public string ID
        {
            get 
            {
                return this._id;
            }
            set 
            {
                this._id = value;
            }
        }

        public string Title
        {
            get 
            {
                return this._title;
            }
            set 
            {
                this._title = value;
            }
        }

        public string Description
        {
            get 
            {
                return this._description;
            }
            set 
            {
                this._description = value;
            }
        }

        public bool HideSubSectionHeadline 
        {
            get
            {
                return this._hideSubSectionHeadline;
            }
            set 
            {
                this._hideSubSectionHeadline = value;
            }
        }
        
        public TableGrid TableGrid 
        {
            get { return _tableGrid; }
            set { _tableGrid = value; }
        }

        /// <summary>
        /// Returns an empty string, not an empty JSON array, when no grid is set.
        /// </summary>
        public string TableRowsAsJSON 
        {
            get 
            {
                if (TableGrid != null)
                {
                    var serializer = new JavaScriptSerializer();
                    // Raising the limit above the serializer's default of 2097152 characters keeps
                    // Serialize from throwing on large tables.
                    serializer.MaxJsonLength = int.MaxValue;
                    // The outer Select and the "cols" entries are both lazy, so every row's
                    // GetRowData, nested ones included, runs while Serialize enumerates them.
                    // GetRowData adds its keys to a copy of each row's dictionary, so this
                    // property can be read more than once.
                    return serializer.Serialize(TableGrid.Rows.Select(r => r.GetRowData()));
                }
                return string.Empty;
            }
        }
    }


    public class TableGrid
    {
        /// <summary>
        /// Columns and DetailProperties are filled through AddColumn and AddDetailProperty, and
        /// rows are added to Rows directly.
        /// </summary>
        public List<TableGridColumn> Columns = new List<TableGridColumn>();
        public List<TableGridRow> Rows = new List<TableGridRow>();
        public List<TableGridDetailProperty> DetailProperties = new List<TableGridDetailProperty>();

        private bool _collapsed;
        private string _groupedBy;
        private string _detailTitle;
        private string _detailChildsTitle;
        private string _detailTemplateId;
        private bool _shouldNotShowMinimalGrids;


        public bool Collapsed
        {
            get { return _collapsed; }
            set { _collapsed = value; }
        }
        public string GroupedBy
        {
            get { return _groupedBy; }
            set { _groupedBy = value; }
        }

        /// <summary>
        /// Columns keep insertion order, which is also the order of the "detailprops" entries when
        /// this grid is a row's child. The template defaults to an empty string.
        /// </summary>
        public void AddColumn(string name, string title,  string datatype, int width, bool isHidden, string template = "")
        {
            Columns.Add(new TableGridColumn()
                                   {
                                       Name=name,
                                       Title=title,
                                       DataType=datatype,
                                       Width=width,
                                       IsHidden=isHidden,
                                       Template=template
                                   });
        }
        internal void AddDetailProperty(string name, string title)
        {
            this.DetailProperties.Add(
                                    new TableGridDetailProperty()
                                             { Name=name, Title=title });
        }
        
        public string DetailTitle
        {
            get { return _detailTitle; }
            set { _detailTitle = value; }
        }

        public string DetailChildsTitle
        {
            get { return _detailChildsTitle; }
            set { _detailChildsTitle = value; }
        }

        /// <summary>
        /// Copied into every row's JSON as "detailtemplateid", including rows of grids that have no
        /// children.
        /// </summary>
        public string DetailTemplateID
        {
            get { return _detailTemplateId; }
            set { _detailTemplateId = value; }
        }
        
        public bool ShowMinimalGrids
        {
            get { return _shouldNotShowMinimalGrids; }
            set { _shouldNotShowMinimalGrids = value; }
        }
    }

    public class TableGridColumn
    {
        private string _name;
        private string _title;
        private string _datatype;
        private int _width;
        private bool _isHidden;
        private string _template;

        public TableGridColumn() 
        {
        
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public string DataType
        {
            get { return _datatype; }
            set { _datatype = value; }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public bool IsHidden
        {
            get { return _isHidden; }
            set { _isHidden = value; }
        }

        public string Template
        {
            get { return _template; }
            set { _template = value; }
        }
    }

    public class TableGridDetailData
    {
        private string _name;
        private string _value;
        private string _hyperlink;

        public TableGridDetailData() 
        {
        
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string Hyperlink
        {
            get { return _hyperlink; }
            set { _hyperlink = value; }
        }
    }

    public class TableGridDetailProperty
    {
        private string _name;
        private string _title;

        public TableGridDetailProperty()
        { 
        
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
    }

    public class TableGridRow
    {
        private readonly TableGrid _parentGrid;
        /// <summary>
        /// Keys are the row's field names. GetRowData adds "cols", "detailprops", "detailrowgroup"
        /// and "detailtemplateid" to a copy of this dictionary, so cell values must not use those keys.
        /// </summary>
        public Dictionary<string, object> RowData = new Dictionary<string, object>();
        private TableGrid _childTableGrid;

        /// <summary>
        /// A parent grid is required, because GetRowData reads its DetailTemplateID for every row.
        /// </summary>
        public TableGridRow(TableGrid parentGrid) 
        {
            this._parentGrid = parentGrid;
        }

        public TableGrid ChildTableGrid
        {
            get { return _childTableGrid; }
            set { _childTableGrid = value; }
        }
       
        internal void AddRowValue(string keyLabel, object valueObject)
        {
            // Enum values become their names, so the JSON shows text rather than the number the
            // serializer would write. Null values are stored as they are, and a repeated key makes
            // Dictionary.Add throw.
            if (valueObject != null && valueObject.GetType().IsEnum)
            {
                valueObject = valueObject.ToString();
            }
            this.RowData.Add(keyLabel, valueObject);
        }

        public Dictionary<string, object> GetRowData() 
        {
            // This is a copy of the row's dictionary, so the keys added below do not remain in
            // RowData after the call.
            Dictionary<string, object> rowData = new Dictionary<string, object>(this.RowData);
            if (ChildTableGrid != null)
            {
                rowData.Add("cols", ChildTableGrid.Rows.Select(r => r.GetRowData()));
                // The detail columns come from the child grid's Columns, not from
                // DetailProperties.
                rowData.Add("detailprops", getRowColumns());
                // Grouping is emitted only when the child grid names a GroupedBy field, and it is
                // serialized as an object with a single "field" member holding that name.
                if (!string.IsNullOrEmpty(ChildTableGrid.GroupedBy))
                {
                    rowData.Add("detailrowgroup", new TableGroup()
                                                                 {
                                                                     field = ChildTableGrid.GroupedBy
                                                                 });
                }
            }
            rowData.Add("detailtemplateid", _parentGrid.DetailTemplateID);
            return rowData;
        }
        private List<Dictionary<string, object>> getRowColumns() {
            List<Dictionary<string, object>> dictionary = new List<Dictionary<string, object>>();
            foreach (var col in this.ChildTableGrid.Columns)
            {
                Dictionary<string, object> props = new Dictionary<string, object>();
                props.Add("name", col.Name);
                props.Add("title", col.Title);
                // A width of 120 becomes "120px". Zero or negative widths leave the key out, and
                // "hidden" appears only when it is true.
                if (col.Width > 0)
                {
                    props.Add("width", col.Width.ToString() + "px");
                }
                if (col.IsHidden)
                {
                    props.Add("hidden", true);
                }
                dictionary.Add(props);
            }
            return dictionary;
        }
    }

    public class TableGroup
    {
        private string _field;

        /// <summary>
        /// The lower-case property name is the key the serializer writes into the JSON.
        /// </summary>
        public string field 
        {
            get {return this._field;}
            set {this._field = value;}
        }
    }

}
