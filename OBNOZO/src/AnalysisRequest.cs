/// <summary>
/// Collects what one analysis run needs from AnalysisOptions: inputs, report formats, paths, a
/// temporary working folder, license entries, a required feature and several flags. The constructor
/// copies option values into fields and creates the working folder on disk, so a request never
/// exists without its folder. Values set once are readonly. The settings file, generator types,
/// input files, free-analysis state and anonymization flags can be replaced later through the
/// Overwrite methods. Timing starts only when SetStartTime is called.
/// </summary>
internal sealed class AnalysisRequest : OBNOZO.Engine.IAnalysisRequest
{
	/// <summary>
	/// Stays null until SetStartTime runs, and ExecutionDuration reports zero while it is null.
	/// </summary>
	private System.Nullable<System.DateTime> startTime;
	private System.Collections.Generic.IEnumerable<OBNOZO.Sdk.Reports.ReportOutputFormat> generatorTypes;
	private System.Collections.Generic.List<OBNOZO.Sdk.IInputData> inputFiles;
	private readonly string outputFile;
	private string settingsFile;
	private readonly string tempDirectory;
	private string backupDirectoryWithExtractedApplication;
	private readonly string folderWithVisitors;
	private readonly System.Collections.Generic.List<string> licenses;
	private readonly bool skipProjectCreation;
	private bool isRestricted;
	private readonly bool copyApplicationToOutputFolder;
	private readonly OBNOZO.Engine.Tillstand.OBNOZOFeature requiredFeature;
	private bool isCancelled;
	private bool hasActivationIssue;
	private string activationString;
	private bool isFreeAnalysis;
	private string isFreeAnalysisReason;
	private bool doPartialAnonymization;
	private bool doFullAnonymization;
	internal AnalysisRequest(AnalysisOptions options)
	{
		// The null check comes first, so no option is read from a null object.
		OBNOZO.Sdk.Utilities.Contract.RequiresArgumentNonNull<AnalysisOptions>(() => options, options);
		// The fallback is passed as a delegate, so TempPathHelper.CreateTempPath runs only if
		// OrDefault invokes it instead of using the given temp directory.
		string basePath = OBNOZO.Sdk.Utilities.StringExtensions.OrDefault(options.TempDirectory, new System.Func<string>(TempPathHelper.CreateTempPath));
		// The working folder is a fixed subfolder under that base path, named by a string from
		// EncodedStringLoader.
		this.tempDirectory = System.IO.Path.Combine(basePath, EncodedStringLoader.DecryptString(2070535334));
		this.SetInputFiles(options.InputFiles);
		this.SetGeneratorTypes(OBNOZO.Sdk.Utilities.EnumerableExtensions.OrEmptyCollection<OBNOZO.Sdk.Reports.ReportOutputFormat>(options.GeneratorTypes));
		// A null settings path is stored as an empty string.
		this.outputFile = options.OutputFile;
		this.SetSettingsFile(OBNOZO.Sdk.Utilities.StringExtensions.OrEmptyStringIfNull(options.SettingsFile));
		this.folderWithVisitors = options.FolderWithVisitors;
		this.licenses = options.Licenses;
		this.skipProjectCreation = options.SkipProjectCreation;
		this.SetIsRestricted(options.Recursive);
		this.copyApplicationToOutputFolder = options.CopyApplicationToOutputFolder;
		this.requiredFeature = options.RequiredFeature;
		// Runs on every construction and creates missing parent folders too, so later steps can
		// rely on TempDirectory existing.
		if (!OBNOZO.Engine.LongFilenameHelper.DirectoryExists(this.TempDirectory))
		{
			OBNOZO.Engine.LongFilenameHelper.CreateDirectoryRecursively(this.TempDirectory);
		}
	}
	public System.Collections.Generic.IEnumerable<OBNOZO.Sdk.Reports.ReportOutputFormat> GeneratorTypes
	{
		get
		{
			return this.generatorTypes;
		}
	}
	private void SetGeneratorTypes(System.Collections.Generic.IEnumerable<OBNOZO.Sdk.Reports.ReportOutputFormat> value)
	{
		this.generatorTypes = value;
	}
	public System.Collections.Generic.List<OBNOZO.Sdk.IInputData> InputFiles
	{
		get
		{
			return this.inputFiles;
		}
	}
	private void SetInputFiles(System.Collections.Generic.List<OBNOZO.Sdk.IInputData> value)
	{
		this.inputFiles = value;
	}
	public string OutputFile
	{
		get
		{
			return this.outputFile;
		}
	}
	public string SettingsFile
	{
		get
		{
			return this.settingsFile;
		}
	}
	private void SetSettingsFile(string value)
	{
		this.settingsFile = value;
	}
	public string TempDirectory
	{
		get
		{
			return this.tempDirectory;
		}
	}
	/// <summary>
	/// Never set by the constructor, so it stays null until a caller assigns it.
	/// </summary>
	public string BackupDirectoryWithExtractedApplication
	{
		get
		{
			return this.backupDirectoryWithExtractedApplication;
		}
		set
		{
			this.backupDirectoryWithExtractedApplication = value;
		}
	}
	public string FolderWithVisitors
	{
		get
		{
			return this.folderWithVisitors;
		}
	}
	public System.Collections.Generic.List<string> Licenses
	{
		get
		{
			return this.licenses;
		}
	}
	public bool SkipProjectCreation
	{
		get
		{
			return this.skipProjectCreation;
		}
	}
	public bool IsRestricted()
	{
		return this.isRestricted;
	}
	private void SetIsRestricted(bool value)
	{
		this.isRestricted = value;
	}
	public bool CopyApplicationToOutputFolder
	{
		get
		{
			return this.copyApplicationToOutputFolder;
		}
	}
	public OBNOZO.Engine.Tillstand.OBNOZOFeature RequiredFeature
	{
		get
		{
			return this.requiredFeature;
		}
	}
	public bool IsCancelled
	{
		get
		{
			return this.isCancelled;
		}
		set
		{
			this.isCancelled = value;
		}
	}
	public void SetStartTime()
	{
		this.startTime = new System.Nullable<System.DateTime>(System.DateTime.Now);
	}
	/// <summary>
	/// Computed against local DateTime.Now on each read, so the value keeps growing. A start five
	/// seconds before the read gives 00:00:05.
	/// </summary>
	public System.TimeSpan ExecutionDuration
	{
		get
		{
			if (!this.startTime.HasValue)
			{
				return new System.TimeSpan(0, 0, 0, 0);
			}
			return System.DateTime.Now - this.startTime.Value;
		}
	}
	/// <summary>
	/// Replaces the path taken from the options in the constructor, and SettingsFile returns the
	/// new value from then on.
	/// </summary>
	public void OverwriteSettingsFile(string settingsFile)
	{
		this.SetSettingsFile(settingsFile);
	}
	public bool HasActivationIssue
	{
		get
		{
			return this.hasActivationIssue;
		}
		set
		{
			this.hasActivationIssue = value;
		}
	}
	public string ActivationString
	{
		get
		{
			return this.activationString;
		}
		set
		{
			this.activationString = value;
		}
	}
	public void OverwriteGeneratorTypes(System.Collections.Generic.List<OBNOZO.Sdk.Reports.ReportOutputFormat> generatorTypes)
	{
		this.SetGeneratorTypes(generatorTypes);
	}
	public void OverwriteInputFiles(System.Collections.Generic.List<OBNOZO.Sdk.IInputData> inputFiles)
	{
		this.SetInputFiles(inputFiles);
	}
	/// <summary>
	/// Sets the flag and its reason together, so this method never updates one without the other.
	/// </summary>
	public void OverwriteIsFreeAnalysis(bool isFreeAnalysis, string reason)
	{
		this.SetIsFreeAnalysis(isFreeAnalysis);
		this.SetIsFreeAnalysisReason(reason);
	}
	public bool IsFreeAnalysis
	{
		get
		{
			return this.isFreeAnalysis;
		}
	}
	private void SetIsFreeAnalysis(bool value)
	{
		this.isFreeAnalysis = value;
	}
	public string IsFreeAnalysisReason
	{
		get
		{
			return this.isFreeAnalysisReason;
		}
	}
	private void SetIsFreeAnalysisReason(string value)
	{
		this.isFreeAnalysisReason = value;
	}
	/// <summary>
	/// Both anonymization flags start false and are independent. Nothing here stops both from being
	/// true at once.
	/// </summary>
	public void OverwriteDoPartialAnonymization(bool doPartialAnonymization)
	{
		this.SetDoPartialAnonymization(doPartialAnonymization);
	}
	public bool DoPartialAnonymization
	{
		get
		{
			return this.doPartialAnonymization;
		}
	}
	private void SetDoPartialAnonymization(bool value)
	{
		this.doPartialAnonymization = value;
	}
	public void OverwriteDoFullAnonymization(bool doFullAnonymization)
	{
		this.SetDoFullAnonymization(doFullAnonymization);
	}
	public bool DoFullAnonymization
	{
		get
		{
			return this.doFullAnonymization;
		}
	}
	private void SetDoFullAnonymization(bool value)
	{
		this.doFullAnonymization = value;
	}
	/// <summary>
	/// The services the model loaders ask the request for: file access and XML deserialization.
	/// </summary>
	public object GetService(System.Type serviceType)
	{
		if (serviceType == typeof(OBNOZO.Sdk.Engine.IFileSystemServices))
		{
			return new FileSystemServices();
		}
		if (serviceType == typeof(OBNOZO.Sdk.Engine.IDeserializer))
		{
			return new XmlDocumentDeserializer();
		}
		return null;
	}
}
