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
    private List<IInputData> _InputData;
    private string _TempDirectory;
    private IEnumerable<OBNOZO.Sdk.Reports.ReportOutputFormat> _OutputFormats;
    private string _OutputPath;
    private string _ConfigurationPath;
    private string _ProfileName;
    private List<string> _ExcludedItems;
    private bool _Verbose;
    private bool _FailOnError;
    private bool _SkipValidation;
    private OBNOZOFeature _Feature;
    private string _Reference;

    public AnalysisOptions()
    {
        
    }

    /// <summary>
    /// The list is exposed by reference, so a caller that adds to it changes these options
    /// directly.
    /// </summary>
    internal List<IInputData> InputData
    {
        get { return _InputData; }
        set { _InputData = value; }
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
    internal IEnumerable<OBNOZO.Sdk.Reports.ReportOutputFormat> OutputFormats
    {
        get { return _OutputFormats; }
        set { _OutputFormats = value; }
    }

    internal string OutputPath
    {
        get { return _OutputPath; }
        set { _OutputPath = value; }
    }

    internal string ConfigurationPath
    {
        get { return _ConfigurationPath; }
        set { _ConfigurationPath = value; }
    }

    internal string ProfileName
    {
        get { return _ProfileName; }
        set { _ProfileName = value; }
    }

    /// <summary>
    /// Like InputData, this list is shared by reference rather than copied.
    /// </summary>
    internal List<string> ExcludedItems
    {
        get { return _ExcludedItems; }
        set { _ExcludedItems = value; }
    }

    internal bool Verbose
    {
        get { return _Verbose; }
        set { _Verbose = value; }
    }

    internal bool FailOnError
    {
        get { return _FailOnError; }
        set { _FailOnError = value; }
    }

    internal bool SkipValidation
    {
        get { return _SkipValidation; }
        set { _SkipValidation = value; }
    }

    /// <summary>
    /// Holds the default OBNOZOFeature value until it is set.
    /// </summary>
    internal OBNOZOFeature Feature
    {
        get { return _Feature; }
        set { _Feature = value; }
    }

    internal string Reference
    {
        get { return _Reference; }
        set { _Reference = value; }
    }
}
