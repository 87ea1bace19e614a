/*
 * Presents one serialized dependency-graph element to the report templates. Almost every property
 * reads straight through to the wrapped SerializedNode on each call. Only the label is copied at
 * construction, and it can be replaced internally through SetLabel. ContainerId ties a node to its
 * package container by combining the parent id with a category-based id, and the HTML-safe members
 * encode text for markup.
 */
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Sdk.Reports;

namespace OBNOZO.Reports.Engine
{
    public class DependencyNode
    {
        private string _label;
        private SerializedNode NodeProvider;

        /// <summary>
        /// The provider is dereferenced at once, so a null provider throws here.
        /// </summary>
        public DependencyNode(SerializedNode provider)
        {
            this.NodeProvider = provider;
            this.SetLabel(this.NodeProvider.DependencyReadableElementName);
        }

        internal string GetLabel()
        {
            return _label;
        }

        /// <summary>
        /// Changes only the stored label; from then on Label and HTMLSafeLabel return the new text.
        /// </summary>
        internal void SetLabel(string a)
        {
            this._label = a;
        }


        /// <summary>
        /// The parent element (for example <see cref="Microsoft.SharePoint.SPWeb" />)
        /// </summary>
        public string ParentId
        {
            get
            {
                return this.NodeProvider.DependencyParentID;
            }
        }

        /// <summary>
        /// Returns the Id of the packag or subpackage if available
        /// </summary>
        public string ContainerId
        {
            get
            {
                try
                {
                    // With parent id "12" the result is "package12_" followed by MakeSafeId of the
                    // category. No parent gives an empty string, and any exception while building
                    // the id is swallowed the same way.
                    string i = this.ParentId;
                    if (!string.IsNullOrEmpty(i))
                        return "package" + i + "_" + ReportHelper.MakeSafeId(Category);                   
                }
                catch
                {
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Display this element?
        /// </summary>
        public bool OmitElement
        {
            get
            {
                return this.NodeProvider.DependencyOmitElement;
            }
        }


        public string Id
        {
            get
            {
                return this.NodeProvider.DependencyUniqueIdentifier;
            }
        }

        /// <summary>
        /// The label to display
        /// </summary>
        public string Label
        {
            get
            {
                return this.GetLabel();
            }
        }


        /// <summary>
        /// The category for this node (list, web, folder, content type etc)
        /// </summary>
        public string Category
        {
            get
            {
                return this.NodeProvider.DependencyCategory;
            }
        }

        /// <summary>
        /// All display properties serialized
        /// </summary>
        public Dictionary<string, string> DisplayProperties
        {
            get
            {
                // Only properties flagged as reliable are kept. A fresh dictionary is built on
                // every read, and two reliable properties with the same name make ToDictionary
                // throw.
                Dictionary<string, string> values = this.NodeProvider.SerializedProperties.Where(p => p.ValueIsReliable).ToDictionary(v => v.Name, v => v.Value);
                return values;
            }
        }

        /// <summary>
        /// Just the label....
        /// </summary>
        public string HTMLSafeLabel
        {
            get
            {
                return ReportHelper.MakeHTMLSafe(this.Label);
            }
        }

        public string HTMLSafePackage
        {
            get
            {
                SerializedNode parentNode = this.NodeProvider.GetParentPackage() as SerializedNode;
                // Falls back to "n/a" when the parent package has no readable name.
                if (parentNode.DependencyReadableElementName != null)
                {
                    return ReportHelper.MakeHTMLSafe(parentNode.DependencyReadableElementName);
                } else
                {
                    return "n/a";
                }                
            }
        }

        /// <summary>
        /// Can this node have children?
        /// </summary>
        public bool CanHaveChilds
        {
            get
            {
                return this.NodeProvider.DependencyCanHaveChilds;
            }
        }

        public string GetHTMLSafeDisplayProperty(string key)
        {
            // Rebuilds DisplayProperties on each call and throws KeyNotFoundException when key is
            // not among the reliable properties.
            return System.Web.HttpUtility.HtmlEncode(this.DisplayProperties[key]);
        }
    }
}
