/*
 * Wraps one dependency information provider as a node of the analysed-element tree, copying its
 * name, locations, identifiers, category and display properties when it is constructed. The parent
 * ID is found by reflection and skips ancestors whose type is marked to be omitted, so ObjectTree
 * can link each node to its nearest kept ancestor. Any failure while reading the provider marks
 * the node invalid. AddToParent records whether the node should appear in a tree on its own
 * account, and ObjectTree later fills Trees with the child groups.
 */
using System;
using System.Collections.Generic;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using System.Reflection;
using System.Xml.Serialization;

namespace OBNOZO.Engine
{
    public class HierarchyNode
    {
        #region Fields

        IDependencyInformationProvider nodeProvider;

        // Validity
        bool isValid;

        // Content
        List<Tree> trees;

        // Properties
        List<ModelTreeProperty> properties;

        // object that did the action
        public object TargetObject;

        #endregion

        #region Ctor

        public HierarchyNode(IDependencyInformationProvider provider)
        {
            if (provider != null)
            {
                // Store the provider
                this.nodeProvider = provider;

                // Set the Lists
                this.Trees = new List<Tree>();
                this.Properties = new List<ModelTreeProperty>();

                // IsValid is set to true before the summary and the helpers are read; any
                // exception from them sets it back to false, and the properties read so far keep
                // their values.
                try
                {
                    // Get parent ID
                    this.DependencyParentID = this.GetParentDependencyID(provider);

                    // Object is valid
                    IsValid = true;

                    // Get summary
                    ElementSummary summary = provider.GetSummary(string.Empty, false);

                    // Set the rest of the properties
                    this.Name = summary.Name;
                    this.HiveRelativeLocation = summary.HiveRelativeFilename;
                    this.WspRelativeLocation = summary.WspRelativeFilename;
                    this.WspRelativeSourceCodeFilename = summary.WspRelativeSourceCodeFilename;

                    this.DependencyOmitElement = this.GetOmitElement(provider);
                    this.DependencyCanHaveChilds = GetCanHaveChilds(provider);
                    this.DependencyCategory = DependencyHelper.GetCategoryFromObject(provider);
                    this.DependencyReadableElementName = provider.ReadableElementName;
                    this.DependencyUniqueIdentifier = provider.UniqueIdentifier;

                    // Add the properties
                    foreach (string key in provider.DisplayProperties.Keys)
                    {
                        // Every display property becomes a string-typed entry flagged as a
                        // dependency property, in the order of the dictionary keys.
                        Properties.Add(new ModelTreeProperty() { IsDependencyProperty = true, Name = key, Value = provider.DisplayProperties[key], Type = "STRING" });
                    }

                    // Set to the default, we are always going to add an object
                    this.AddToParent = true;

                    // If elements without notifications are omitted
                    if (this.GetOmitNoNotifications(provider))
                    {
                        // Only child items can have notifications
                        IChildItem childItem = provider as IChildItem;
                        // AddToParent becomes false only when the provider's type is marked to
                        // omit elements without notifications and the provider is an IChildItem
                        // that reports none; ObjectTree can still add such a node when one of its
                        // descendants is added.
                        if (childItem != null)
                        {
                            if (!childItem.HasNotifications)
                            {
                                AddToParent = false;
                            }
                        }
                    }
                }
                catch
                {
                    IsValid = false;
                }
            }
            else
            {
                // Without a provider the node gets a fixed name from EncodedStringLoader and no
                // identifier; IsValid stays false and Trees and Properties stay null, so
                // ObjectTree's IsValid filter would drop this node.
                this.Name = EncodedStringLoader.DecryptString(2070531278);
                this.DependencyUniqueIdentifier = null;
            }
        }

        #endregion

        #region Properties

        public bool IsValid
        {
            get
            {
                return isValid;
            }
            private set
            {
                isValid = value;
            }
        }

        /// <summary>
        /// Reads RootInformationProvider by reflection because not every provider type has it; when
        /// the root's type is marked to be omitted, the search repeats from that root. Example:
        /// provider P whose root R1 has an omitted type, and whose grandparent R2 is kept, gets
        /// R2's UniqueIdentifier. A missing property, a null or non-provider root, or any exception
        /// gives null, and that makes the node a root.
        /// </summary>
        string GetParentDependencyID(IDependencyInformationProvider provider)
        {
            string parentID = null;
            try
            {
                // Try to find a root provider property
                PropertyInfo info = provider.GetType().GetProperty("RootInformationProvider");
                if (info != null)
                {
                    IDependencyInformationProvider root = info.GetValue(provider, null) as IDependencyInformationProvider;
                    if (root != null)
                    {
                        if (this.GetOmitElement(root))
                        {
                            // Recursive for parent
                            parentID = this.GetParentDependencyID(root);
                        }
                        else
                        {
                            parentID = root.UniqueIdentifier;
                        }
                    }
                }
            }
            catch
            {
            }

            return parentID;
        }

        bool GetOmitNoNotifications(IDependencyInformationProvider provider)
        {
            return DependencyHelper.GetOmitNoNotifications(provider.GetType());
        }

        bool GetOmitElement(IDependencyInformationProvider provider)
        {
            return DependencyHelper.GetOmitElement(provider.GetType());
        }

        static bool GetCanHaveChilds(IDependencyInformationProvider provider)
        {
            return DependencyHelper.GetCanHaveChilds(provider.GetType());
        }

        public List<Tree> Trees
        {
            get
            {
                return trees;
            }
            set
            {
                trees = value;
            }
        }

        public List<ModelTreeProperty> Properties
        {
            get
            {
                return properties;
            }
            set
            {
                properties = value;
            }
        }

        public string Name { get; private set; }
        /// <summary>
        /// Prefers the provider's runtime type name, then the TargetObject's, then this object's
        /// own type name; ObjectTree groups sibling nodes into trees by this value.
        /// </summary>
        public string Type
        {
            get
            {
                if (this.nodeProvider != null)
                {
                    return this.nodeProvider.GetType().Name;
                }
                else if (this.TargetObject != null)
                {
                    return this.TargetObject.GetType().Name;
                }
                else
                {
                    return this.GetType().Name;
                }
            }
        }
        public string HiveRelativeLocation { get; private set; }
        public string WspRelativeLocation { get; private set; }
        /// <summary>
        /// ObjectTree uses this value to drop duplicates and as the key for looking up children; a
        /// null or empty value means no children can be attached.
        /// </summary>
        public string DependencyUniqueIdentifier { get; private set; }
        public bool DependencyOmitElement { get; private set; }
        public bool DependencyCanHaveChilds { get; private set; }
        public string DependencyCategory { get; private set; }
        public string DependencyReadableElementName { get; private set; }
        public string DependencyParentID { get; private set; }

        /// <summary>
        /// Left out of XML serialization; ObjectTree reads it while building trees.
        /// </summary>
        [XmlIgnore]
        public bool AddToParent { get; set; }
        public string WspRelativeSourceCodeFilename { get; set; }
        #endregion
    }
}
