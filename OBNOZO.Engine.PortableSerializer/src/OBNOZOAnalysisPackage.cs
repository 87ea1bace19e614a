/*
 * Base for loaded analysis packages: it holds the deserialized result and its raw bytes, forwards
 * log text to OnLogMessage handlers, and links every notification and tree node back to itself so
 * they can later ask for file and report bytes. Subclasses set AnalysisResult and then call
 * UpdateReferences. They override GetFileContents, GetReportContent and InternalDispose, whose
 * base versions return empty arrays or do nothing.
 */
using System;

namespace OBNOZO.Engine.PortableSerializer
{
    public abstract class OBNOZOAnalysisPackage
    {
        public byte[] AnalysisResultStream { get; set; }
        public OBNOZOAnalysisResult AnalysisResult { get; set; }

        public event Action<string> OnLogMessage;

        /// <summary>
        /// Does nothing when no handler is attached. Attached handlers run synchronously on the
        /// calling thread in the order they subscribed.
        /// </summary>
        internal void LogMessage(string message)
        {
            if (OnLogMessage != null)
            {
                OnLogMessage(message);
            }
        }

        /// <summary>
        /// Depth-first: each node is linked before its children, and trees with null node lists are
        /// skipped. A null trees array stops descent at that node, and a null node does nothing.
        /// </summary>
        internal void LoadContentIntoModellTree(SerializedNode serializedNode)
        {

            if (serializedNode != null)
            {
                serializedNode.ParentAnalysisPackage = this;

                if (serializedNode.SerializedTrees == null)
                {
                    return;
                }

                foreach (SerializedTree serializedTree in serializedNode.SerializedTrees)
                {
                    if (serializedTree.SerializedNodes == null)
                    {
                        continue;
                    }

                    foreach (SerializedNode node in serializedTree.SerializedNodes)
                    {

                        LoadContentIntoModellTree(node);
                    }
                }
            }
        }

        internal void UpdateReferences()
        {
            if (AnalysisResult != null)
            {
                LogMessage("Loading Reports");

                LogMessage("Loading Content into Notifications");
                // One try covers all four lists in this order; a null list is skipped so the
                // later lists are still linked, and any exception is logged.
                // The tree below is linked either way.
                try
                {
                    if (AnalysisResult.RuleNotifications != null)
                    foreach (SerializedRuleNotification notification in AnalysisResult.RuleNotifications)
                    {
                        notification.ParentAnalysisPackage = this;
                    }

                    if (AnalysisResult.MetricNotifications != null)
                    foreach (SerializedMetricNotification notification in AnalysisResult.MetricNotifications)
                    {
                        notification.ParentAnalysisPackage = this;
                    }


                    if (AnalysisResult.InventoryNotifications != null)
                    foreach (SerializedInventoryNotification notification in AnalysisResult.InventoryNotifications)
                    {
                        notification.ParentAnalysisPackage = this;
                    }

                    if (AnalysisResult.DependencyNotifications != null)
                    foreach (SerializedDependencyNotification notification in AnalysisResult.DependencyNotifications)
                    {
                        notification.ParentAnalysisPackage = this;
                    }
                }
                catch (System.Exception E)
                {
                    LogMessage("Exception " + E.Message);
                }

                if (AnalysisResult.ModellTree != null)
                {
                    LoadContentIntoModellTree(AnalysisResult.ModellTree);

                }
            }
            LogMessage("Finished Loading");
        }


        /// <summary>
        /// Strips a ".wsp" extension, matched case-insensitively, and joins with a backslash.
        /// ("Sol.WSP", "Layouts\a.js") gives "Sol\Layouts\a.js", while an empty solution passes the
        /// relative name through unchanged.
        /// </summary>
        internal byte[] GetApplicationFileContent(string solution, string wspRelativeFilename)
        {
            if (solution.ToLower().EndsWith(".wsp"))
            {
                solution = solution.Substring(0, solution.LastIndexOf(@"."));
            }

            if (!string.IsNullOrEmpty(solution))
            {
                solution += @"\"; //all extracted solutions are in a subfolder with the solution name: solution\filepath\filename
            }

            return GetFileContents(solution + wspRelativeFilename);
        }

        public virtual byte[] GetFileContents(string filename)
        {
            return new byte[]{};
        }

        public virtual byte[] GetReportContent(string filename)
        {
            return new byte[]{};
        }

        #region Dispose

        public void Dispose()
        {
            this.InternalDispose();
        }

        public virtual void InternalDispose()
        {
        }

        #endregion    
    }
}
