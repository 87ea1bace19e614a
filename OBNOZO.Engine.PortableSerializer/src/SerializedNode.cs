/*
 * One node of the analyzed element tree, holding a name, type, file locations, dependency details,
 * properties and child trees, each tree holding further nodes. Two links are set after loading and
 * are never serialized. ParentAnalysisPackage lets FileContents fetch the node's file lazily, and
 * the private parent node lets GetParentPackage climb the tree.
 */
using System;
using System.Xml.Serialization;

namespace OBNOZO.Engine.PortableSerializer
{
    public class SerializedSharePointApplication : SerializedNode
    {
        /// <summary>
        /// Starts with empty arrays so a new root can be walked without null checks; deserialized
        /// values replace them.
        /// </summary>
        public SerializedSharePointApplication():base()
        {
            this.SerializedProperties = new SerializedProperty[]{};
            this.SerializedTrees = new SerializedTree[] { };
        }
    }
    public class SerializedNode
    {
        #region Properties

        public string Name { get; set; }
        public string Type { get; set; }
        public string FileName { get; set; }
        public string HiveRelativeLocation { get; set; }
        public string WspRelativeLocation { get; set; }

        [XmlIgnore]
        public OBNOZOAnalysisPackage ParentAnalysisPackage { get; set; }

        [XmlIgnore]        
        public byte[] FileContents
        {
            get
            {
                // Fetched once through GetApplicationFileContent with an empty solution, so
                // FileName reaches GetFileContents unchanged. A null result is not remembered and
                // is fetched again on the next read, and without a package the value stays null.
                if (this.fileContents == null &&
                    this.ParentAnalysisPackage!=null)
                {
                    this.fileContents = this.ParentAnalysisPackage.GetApplicationFileContent("",this.FileName);
                }
                return this.fileContents;
            }
        }

        private byte[] fileContents;

        //Dependency
        public string DependencyUniqueIdentifier { get; set; }
        public bool DependencyOmitElement { get; set; }
        public string DependencyCategory { get; set; }
        public string DependencyReadableElementName { get; set; }
        public string DependencyParentID { get; set; }
        public bool DependencyCanHaveChilds { get; set; }

        //Parent -> Childs
        
        public SerializedProperty[] SerializedProperties { get; set; }
        public SerializedTree[] SerializedTrees { get; set; }

        #endregion

        #region Parent

        private SerializedNode parentNode;

        public void SetParent(SerializedNode parent)
        {
            this.parentNode = parent;
        }

        /// <summary>
        /// Returns the ancestor just below the root: for R, P, F, X in a chain with R of the root
        /// type, X climbs through F to P and returns P. A node with no parent link, including R
        /// itself, returns itself.
        /// </summary>
        public SerializedNode GetParentPackage()
        {
            if (this.parentNode != null)
            {
                if ((this.parentNode) is SerializedSharePointApplication)
                {
                    return this;
                }

                return this.parentNode.GetParentPackage();    
            }
            return this;
        }

        #endregion
    }
}
