/*
 * Declares part of the nested AllData container, which holds five publicly settable lists of view
 * models beside two private lists of source files and hierarchy nodes.
 */
using System.Collections.Generic;

using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Sdk;

namespace OBNOZO.Reports.Engine
{
    public partial class AnalysisResultReportViewModel : ReportViewModel
    {
        public partial class AllData
        {
            private List<SourceFileViewModel> sourceFiles;
            private List<SSOMHierarchyNode> hierarchyNodes;

            /// <summary>
            /// These auto-properties start as null until assigned, so code that reads them must
            /// handle a missing list.
            /// </summary>
            public List<NotifViewModel> Notifications2 { get; set; }
            public List<SevViewModel> Severities2 { get; set; }
            public List<PackageViewModel> Packages2 { get; set; }
            public List<CategoryViewModel> Categories2 { get; set; }
            public List<VisitorViewModel> Visitors2 { get; set; }
        }
    }
}
