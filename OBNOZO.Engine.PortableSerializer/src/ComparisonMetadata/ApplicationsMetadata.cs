/*
 * Holds comparison metadata as plain properties: when the last comparison ran, which result files
 * are ignored, and which result file belongs to which application.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace OBNOZO.Engine.PortableSerializer.ComparisonMetadata
{
    public class ApplicationsMetadata
    {
        public DateTime LastComparisonRun
        {
            get;
            set;
        }
        /// <summary>
        /// Starts null because no constructor creates it, so callers must assign a list before
        /// adding ignored results.
        /// </summary>
        public List<IgnoredResult> IgnoredResults
        {
            get;
            set;
        }
        public List<ResultToApplicationMapping> ResultMappings
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Pairs one result file name with one application name; nothing here stops the same file name
    /// appearing twice.
    /// </summary>
    public class ResultToApplicationMapping
    {
        public string ApplicationName
        {
            get;
            set;
        }
        public string ResultFilename
        {
            get;
            set;
        }
    }
    public class ApplicationRenaming
    {
        public string GeneratedApplicationName
        {
            get;
            set;
        }
    }

    public class IgnoredResult
    {
        public string Filename
        {
            get;
            set;
        }
    }
}
