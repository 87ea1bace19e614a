/*
 * Describes one detail view: its name, a title for the details, a title for the child details, the
 * grid properties to show and a free key/value map.
 */
using System;
using System.Collections.Generic;

namespace OBNOZO.Reports.Engine
{
    public class DetailTemplates
    {
        public Dictionary<String, String> Properties = new Dictionary<string, string>();

        public DetailTemplates(String title, String childsTitle)
        {
            this.detailTitle = title;
            this.childsTitle = childsTitle;
        }

        private String name;
        public String Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        /// <summary>
        /// Derived from Name on each read, so "Site Column" becomes "sitecolumn". Only spaces are
        /// removed, and a null Name throws.
        /// </summary>
        public String ID
        {
            get { return this.Name.ToLower().Replace(" ", String.Empty); }
        }

        /// <summary>
        /// Null until assigned; the constructor does not create a list.
        /// </summary>
        private List<TableGridDetailProperty> detailProperties;
        public List<TableGridDetailProperty> DetailProperties
        {
            get { return this.detailProperties; }
            set { this.detailProperties = value; }
        }

        /// <summary>
        /// Title for details section
        /// </summary>
        private String detailTitle;
        public String DetailTitle
        {
            get { return this.detailTitle; }
        }

        /// <summary>
        /// Title for childs details section
        /// </summary>
        private String childsTitle;
        public String DetailChildsTitle
        {
            get { return this.childsTitle; }
        }
    }
}
