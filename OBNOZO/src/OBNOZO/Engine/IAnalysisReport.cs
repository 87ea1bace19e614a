/*
 * Contract for the result of one analysis run. It can be enumerated for the notifications found,
 * and it exposes the request, timing, skipped files, errors and generated reports. It is
 * IDisposable, so holders dispose of it when done.
 */
using System;
using System.Collections.Generic;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Engine;
using OBNOZO.Sdk.Model;
using OBNOZO.Engine.PortableSerializer;

namespace OBNOZO.Engine
{
    public interface IAnalysisReport : IEnumerable<Notification>, IDisposable
    {
        IEnumerable<ExecutionSummary> Exceptions { get; }
        IEnumerable<ExecutionSummary> IgnoredFiles { get; }

        IEnumerable<IVisitor> AppliedVisitors { get; }

        int AnalyzedElements { get; }

        IAnalysisRequest Request { get; }

        TimeSpan ExecutionDuration { get; }

        string LicenseDescription { get; }

        ISharePointApplication SharePointApplication { get; }

        List<GeneratedReport> GeneratedReports { get; }

        /// <summary>
        /// This is the only member here with a setter, so the project file path can be filled in
        /// after the report exists.
        /// </summary>
        string GeneratedProjectFile { get; set; }

        string FolderWithExtractedApplication { get; }

        void Save(string path, bool copyApplicationToOutputFolder);

        OBNOZOAnalysisResult GetResultPackage();
    }
}
