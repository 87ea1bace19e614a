/*
 * Describes one analysis run: its inputs, output and settings paths, licences, report formats, the
 * feature it requires, and flags for cancellation, free analysis and anonymisation. Most values
 * are read-only on this interface. The Overwrite methods are the only way to change them through
 * it. Cancellation, activation and the backup folder have setters instead.
 */
using OBNOZO.Engine.Tillstand;
using System;
using System.Collections.Generic;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Reports;


namespace OBNOZO.Engine
{
    public interface IAnalysisRequest : IServiceProvider
    {
        IEnumerable<ReportOutputFormat> GeneratorTypes { get; }
        List<IInputData> InputFiles { get; }

        [PathValidation]
        string OutputFile { get; }
        [FileNameValidation(Optional = true)]
        string SettingsFile { get; }

        string TempDirectory { get; }

        List<string> Licenses { get; }

        bool SkipProjectCreation { get; }
        bool CopyApplicationToOutputFolder { get; }
        /// <summary>
        /// OBNOZOFeature is a flags type, so this value may combine several features.
        /// </summary>
        OBNOZOFeature RequiredFeature { get; }

        /// <summary>
        /// Call to set the start time for this execution
        /// </summary>
        void SetStartTime();

        /// <summary>
        /// Amount of time a execution request is fulfilled if any
        /// </summary>
        TimeSpan ExecutionDuration { get; }

        string FolderWithVisitors { get; }

        /// <summary>
        /// This is settable so that code holding the request can mark the run as cancelled.
        /// </summary>
        bool IsCancelled { get; set; }
        string BackupDirectoryWithExtractedApplication { get; set; }

        void OverwriteSettingsFile(string filenameForRuleset);
        void OverwriteGeneratorTypes(List<ReportOutputFormat> list);
        void OverwriteInputFiles(List<IInputData> enumerable);
        bool IsFreeAnalysis { get; }
        string IsFreeAnalysisReason { get; }
        bool HasActivationIssue { get; set; }
        string ActivationString { get; set; }
        /// <summary>
        /// Takes the flag together with a reason text, matching the IsFreeAnalysis and
        /// IsFreeAnalysisReason pair.
        /// </summary>
        void OverwriteIsFreeAnalysis(bool p, string licenseExpirationReason);
        void OverwriteDoPartialAnonymization(bool p);
        bool DoPartialAnonymization { get; }
        void OverwriteDoFullAnonymization(bool p);
        bool DoFullAnonymization { get; }
    }
}
