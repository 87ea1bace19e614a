/*
 * Holds the command-line options shared by the console tools. Each public property passes straight
 * through to an internal field. The option attributes on the property describe the switch, while
 * code in the same assembly can read or set the field directly. Because the class is
 * [Serializable], the internal fields are what a serializer copies, so they carry all of the
 * state.
 */
using System;
using System.Collections.Generic;

namespace OBNOZO.Engine
{
    /// <summary>
    /// Represents base arguments for OBNOZO Engine based console applications.
    /// </summary>
    [Serializable]
    public class BaseConsoleArguments
    {
        /// <summary>
        /// Starts at normal, so Verbosity reads normal unless something assigns it.
        /// </summary>
        internal VerbosityLevel InternalVerbosity = VerbosityLevel.normal;

		public BaseConsoleArguments()
        {
            // Creating the list here means InputFiles is never null on a fresh instance. The
            // setter can still replace it, including with null.
            InternalInputFiles = new List<string>();
        }

        internal List<string> InternalInputFiles;
		/// <summary>
		/// This is the only option in this class marked Required. Its Separator is ';', matching
		/// the help text, so several WSP files, or quoted names containing spaces, can be given in
		/// one value.
		/// </summary>
		[OptionList("i", "inputfiles", Separator = ';', Required = true,
             HelpText = "WSP files that should be included in the analysis. WSP files can be separated with a semincolon ; ie. test1.wsp;\"test2 with spaces.wsp\"")]
        ///<summary>
        /// WSP files that should be included in the analysis. WSP files can be separated with a semincolon ; ie. test1.wsp;"test2 with spaces.wsp"
        /// </summary>
        public List<string> InputFiles
        {
            get { return this.InternalInputFiles; }
            set { this.InternalInputFiles = value; }
        }
        

        internal string InternalSettingsFile;
		/// <summary>
		/// Null when the switch is absent, which the help text describes as running with no
		/// settings file.
		/// </summary>
		[Option("s", "settings",
             HelpText = @"Name of OBNOZO settings file. Possible values: AllRules, CustomizationPolicyRules, or MinimumRecommendedRules. For a custom settings file the path to the settings could be provided ie. c:\settings.OBNOZO. Default: no settings file")]
		///<summary>
		///Name of OBNOZO settings file. Possible values: AllRules, CustomizationPolicyRules, or MinimumRecommendedRules. For a custom settings file the path to the settings could be provided ie. c:\settings.OBNOZO. Default: no settings file
		///</summary>
		public string SettingsFile
        {
            get { return this.InternalSettingsFile; }
            set { this.InternalSettingsFile = value; }
        }
        

        internal string InternalTempDirectory;
		[Option("t", "tempdir",
             HelpText = @"Directory into which all temporary files are extracted ie. c:\temp\ Default: User Temp Folder")]
		///<summary>
		///Directory into which all temporary files are extracted ie. c:\temp\ Default: User Temp Folder
		///</summary>
		public string TempDirectory
        {
			get { return this.InternalTempDirectory; }
			set { this.InternalTempDirectory = value; }
        }
        

        internal string InternalLogFile;
		[Option("l", "logfile",
			HelpText = @"Path where the log file should be written to ie. c:\temp\obnozo.log.")]
        ///<summary>
		///Path where the log file should be written to ie. c:\temp\obnozo.log.
        ///</summary>
        public string LogFile
        {
            get { return this.InternalLogFile; }
            set { InternalLogFile = value; }
        }

        internal bool InternalSkipProjectCreation;
        [Option("p", "SkipProjectCreation",
             HelpText = @"Set to true to skip creation of a .obnozo project file.")]
        ///<summary>
        /// Set to true to skip creation of a .obnozo project file.
        ///</summary>
        public bool SkipProjectCreation
        {
            get { return this.InternalSkipProjectCreation; }
            set { this.InternalSkipProjectCreation = value; }
        }

        internal bool InternalRecursive;
        [Option("c", "Recursive",
             HelpText = @"Set to true to scan input folder recursively for analyzable files.")]
        ///<summary>
        /// Set to true to scan imput folder recursively for analyzable files.
        ///</summary>
        public bool Recursive
        {
            get { return this.InternalRecursive; }
            set { this.InternalRecursive = value; }
        }

        internal string InternalFilters;
        /// <summary>
        /// Filters is one string, not a list. The patterns stay semicolon-separated here, and per
        /// the help text they apply only when InputFiles names a folder.
        /// </summary>
        [Option("f", "Filters",
             HelpText = @"Defines a  for file names which should be loaded for analysis when argument InputFiles is a folder, e.g. '*.wsp;*.dll'")]
        ///<summary>
        /// Defines a filter for file names which should be loaded for analysis when argument InputFiles is a folder, e.g. '*.wsp;*.dll'
        ///</summary>
        public string Filters
        {
            get { return this.InternalFilters; }
            set { this.InternalFilters = value; }
        }

		/// <summary>
		/// Reads and writes the same InternalVerbosity field that starts at normal. The help text
		/// lists quiet, minimal and normal as the accepted values.
		/// </summary>
		[Option("v","verbosity",
             HelpText = @"Specifies the amount of information to display in the output window: quiet, minimal, normal. Default: normal")]
        public VerbosityLevel Verbosity
        {
            get { return this.InternalVerbosity; }
            set { this.InternalVerbosity = value; }
        }

        /// <summary>
        /// The help that CommandLineParser writes for a help switch or for arguments that do not
        /// parse: one line per option with its short and long name and its help text.
        /// </summary>
        [HelpOption]
        public string GetUsage()
        {
            var usage = new System.Text.StringBuilder();
            foreach (OptionAttribute option in AttributeReflectionHelpers.GetPropertyAttributes<OptionAttribute>(this))
            {
                usage.AppendLine(string.Format("  -{0}, --{1}: {2}", option.ShortName, option.LongName, option.HelpText));
            }
            return usage.ToString();
        }
    }
}
