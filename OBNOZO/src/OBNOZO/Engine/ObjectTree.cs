/*
 * Builds the view of an analysed application as nested trees of HierarchyNode objects. GetTree
 * wraps every enumerated dependency provider in a node, drops invalid nodes and duplicate
 * identifiers, and indexes the rest by parent ID in linkTree. BuildTree then walks down from the
 * parentless nodes and groups each level by node type. The finished view is cached in a field of
 * the instance, and OnLogMessage, when set, receives messages prefixed with the class name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Sdk.Dependencies;
using System.Collections;
using OBNOZO.Sdk.Model;
using System.Xml.Serialization;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Engine
{
    public class ObjectTree
    {
        #region Fields

        // The root of the tree
        private readonly ISharePointApplication applicationObject;

        // Log a message
        public Action<string> OnLogMessage;

        // The dictionary with the links
        Dictionary<string, List<HierarchyNode>> linkTree;

        #endregion

        #region Ctor

        public ObjectTree(ISharePointApplication rootObject)
        {
            this.linkTree = new Dictionary<string, List<HierarchyNode>>();

            Contract.RequiresArgumentNonNull<ISharePointApplication>(() => rootObject, rootObject);

            this.applicationObject = rootObject;
        }

        #endregion

        #region Methods

        private void LogMessage(string message)
        {
            if (OnLogMessage != null)
            {
                OnLogMessage("ObjectTree: " + message);
            }
        }

        /// <summary>
        /// The view of this instance's application, built by the first GetTree call and returned
        /// by the later ones.
        /// </summary>
        SharePointApplicationView cachedView;

        public SharePointApplicationView GetTree()
        {
            // We check if we have the view - it is built once per tree
            if (cachedView == null)
            {
                // 1. Put them in a list
                var list = applicationObject.Enumerated
                    .OfType<IDependencyInformationProvider>()
                    .Select(a => new HierarchyNode(a))
                    .Where(a => a != null)
                    .ToList();

                // 2. Error
                foreach (var g in list.Where(a => a.IsValid != true).GroupBy(a => a.Type).ToList().Where(a => a != null))
                {
                    // Logs one line for each distinct node type among the invalid nodes.
                    LogMessage("Error: " + g.Key);
                }

                list = list.Where(a => a.IsValid == true).ToList();

                // 3. One node per unique id
                list = list.GroupBy(a => a.DependencyUniqueIdentifier).Select(g => g.First()).ToList();

                // 4. Grouped with parent ID as key
                this.linkTree = list.Where(a => a.DependencyParentID != null).GroupBy(a => a.DependencyParentID).ToDictionary(b => b.Key, b => b.ToList());

                // Return the root nodes
                var rootNodes = list.Where(a => a.DependencyParentID == null).ToList();

                SharePointApplicationView view = new SharePointApplicationView()
                {
                    TargetObject = this
                };

                bool hasAddedTree;
                view.Trees = this.BuildTree(rootNodes, out hasAddedTree);

                cachedView = view;
            }

            return cachedView;
        }

        /// <summary>
        /// Returns one Tree per node type at this level, recursing through linkTree for each node's
        /// children and replacing that node's Trees with the result. A node is added when its
        /// AddToParent is true or when any descendant was added, so a node hidden for lacking
        /// notifications still appears as the path to a visible child.
        /// </summary>
        List<Tree> BuildTree(IEnumerable<HierarchyNode> rootNodes, out bool hasAddedTree)
        {
            hasAddedTree = false;

            // Return value
            List<Tree> trees = new List<Tree>();

            // Group the root nodes by type
            var grouped = rootNodes.GroupBy(a => a.Type);

            // Iterate all groups and generate the tree
            foreach (var g in grouped)
            {
                // Trees
                Tree t = new Tree()
                {
                    Name = g.Key
                };
                bool groupHasAddedTree = false;

                foreach (var ge in g.ToList())
                {
                    bool addToParent = ge.AddToParent;

                    // Check if we can find child objects
                    if (String.IsNullOrEmpty(ge.DependencyUniqueIdentifier))
                    {
                        LogMessage("Error adding object - no unique id: " + ge.Type);
                        // A node without an identifier cannot be a key in linkTree, so it is
                        // logged and skipped.
                        continue;
                    }

                    if (this.linkTree.ContainsKey(ge.DependencyUniqueIdentifier))
                    {
                        // Add the child nodes
                        bool childHasAddedTree = false;
                        ge.Trees = this.BuildTree(this.linkTree[ge.DependencyUniqueIdentifier], out childHasAddedTree);

                        if (childHasAddedTree)
                        {
                            addToParent = true;
                        }
                    }

                    if (addToParent)
                    {
                        t.Nodes.Add(ge);
                        hasAddedTree = true;
                        groupHasAddedTree = true;
                    }
                }
                // A group's Tree is kept once a node of this group has been added.
                if (groupHasAddedTree)
                {
                    trees.Add(t);
                }
            }

            return trees;
        }

        #endregion
    }
}
