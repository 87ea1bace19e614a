/*
 * Carries the settings of one analysis run as plain mutable properties, with no validation and no
 * defaults beyond the language's: collections and strings start as null and flags as false. The
 * class computes nothing, so the code that reads these properties decides how null or empty values
 * are handled.
 */
using System.Collections.Generic;
using OBNOZO.Engine.Tillstand;
using OBNOZO.Sdk;

internal sealed class AnalysisOptions
{
    private List<IInputData> _InputFiles;
    private string _TempDirectory;
    private IEnumerable<OBNOZO.Sdk.Reports.ReportOutputFormat> _GeneratorTypes;
    private string _OutputFile;
    private string _FolderWithVisitors;
    private string _SettingsFile;
    private List<string> _Licenses;
    private bool _SkipProjectCreation;
    private bool _Recursive;
    private bool _CopyApplicationToOutputFolder;
    private OBNOZOFeature _RequiredFeature;
    private string _Reference;

    public AnalysisOptions()
    {
        
    }

    /// <summary>
    /// The list is exposed by reference, so a caller that adds to it changes these options
    /// directly.
    /// </summary>
    internal List<IInputData> InputFiles
    {
        get { return _InputFiles; }
        set { _InputFiles = value; }
    }

    internal string TempDirectory
    {
        get { return _TempDirectory; }
        set { _TempDirectory = value; }
    }

    /// <summary>
    /// Held as IEnumerable, so a lazy sequence assigned here is evaluated again each time it is
    /// enumerated.
    /// </summary>
    internal IEnumerable<OBNOZO.Sdk.Reports.ReportOutputFormat> GeneratorTypes
    {
        get { return _GeneratorTypes; }
        set { _GeneratorTypes = value; }
    }

    internal string OutputFile
    {
        get { return _OutputFile; }
        set { _OutputFile = value; }
    }

    internal string FolderWithVisitors
    {
        get { return _FolderWithVisitors; }
        set { _FolderWithVisitors = value; }
    }

    internal string SettingsFile
    {
        get { return _SettingsFile; }
        set { _SettingsFile = value; }
    }

    /// <summary>
    /// Like InputFiles, this list is shared by reference rather than copied.
    /// </summary>
    internal List<string> Licenses
    {
        get { return _Licenses; }
        set { _Licenses = value; }
    }

    internal bool SkipProjectCreation
    {
        get { return _SkipProjectCreation; }
        set { _SkipProjectCreation = value; }
    }

    internal bool Recursive
    {
        get { return _Recursive; }
        set { _Recursive = value; }
    }

    internal bool CopyApplicationToOutputFolder
    {
        get { return _CopyApplicationToOutputFolder; }
        set { _CopyApplicationToOutputFolder = value; }
    }

    /// <summary>
    /// Holds the default OBNOZOFeature value until it is set.
    /// </summary>
    internal OBNOZOFeature RequiredFeature
    {
        get { return _RequiredFeature; }
        set { _RequiredFeature = value; }
    }

    internal string Reference
    {
        get { return _Reference; }
        set { _Reference = value; }
    }
}
