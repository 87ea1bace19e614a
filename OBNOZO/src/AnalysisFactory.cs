/// <summary>
/// Supplies steps and helpers for analysis runs. AnalysisFactory builds every kind of run from one
/// chain of steps, varying the first handler, the visitor-type provider, the report type and the
/// report handler. AnalysisCleanupHandler and CompletionLogger are notifier steps that do their
/// work and then pass the report on through RaiseResult. CommandLineOptions finds option bindings
/// by short or long name and checks required and mutually exclusive options. CharVariant and
/// LongVariant convert other ValueNode kinds, chosen by the numeric ValueKind, into their own type;
/// the remaining types are small value holders.
/// </summary>
internal sealed class AnalysisCleanupHandler : AnalysisNotifierBase<OBNOZO.Engine.IAnalysisReport, OBNOZO.Engine.IAnalysisReport>
{
public AnalysisCleanupHandler()
{
}
/// <summary>
/// Each stage has its own try, so a failure in one does not keep the later stages from running.
/// Only failures in the directory stage are reported, through RaiseFailure; cache and license
/// errors are dropped. RaiseResult is still reached when a stage fails, so the report moves on.
/// </summary>
public override void Publish(OBNOZO.Engine.IAnalysisReport report)
{
RaiseLog(this, 1, EncodedStringLoader.DecryptString(2070530354));
try
{
OBNOZO.Sdk.Cache.SDKCache.CleanUp();
}
catch
{
}
try
{
// report.Request is read inside the try, so a missing request is reported through RaiseFailure;
// errors inside DeleteDirectory are caught there and only logged.
DeleteDirectory(report.Request.BackupDirectoryWithExtractedApplication);
DeleteDirectory(report.Request.TempDirectory);
}
catch(System.Exception ex)
{
RaiseFailure(new ExceptionWrapper(ex));
}
try
{
OBNOZO.Engine.Tillstand.TillstandService.ResetLicenseState(report.Request.Licenses);
}
catch
{
}
RaiseLog(this, 100, EncodedStringLoader.DecryptString(2070536395));
RaiseResult(report);
}
/// <summary>
/// Does not propagate exceptions. It logs the path, prepares it with
/// DirectoryHelper.PrepareForDeletion, and deletes it recursively only if it still exists; any
/// exception becomes a warning that carries the path and the message.
/// </summary>
private void DeleteDirectory(string path)
{
try
{
Logger.InfoFormat(EncodedStringLoader.DecryptString(2070530332), path);
DirectoryHelper.PrepareForDeletion(path, true);
if(DirectoryHelper.PathExists(path))
{
System.IO.Directory.Delete(path, true);
}
}
catch(System.Exception ex)
{
Logger.WarnFormat(EncodedStringLoader.DecryptString(2070530529), path, ex.Message);
}
}
}
/// <summary>
/// Plain holder for a byte tag, a count and a ByteKindProvider, set and read with no checks.
/// </summary>
internal sealed class ValueHolder
{
private byte tag;
private int count;
private ByteKindProvider handler;
public ValueHolder()
{
}
public byte GetTag()
{
return tag;
}
public void SetTag(byte value)
{
tag=value;
}
public int GetCount()
{
return count;
}
public void SetCount(int value)
{
count=value;
}
public ByteKindProvider GetHandler()
{
return handler;
}
public void SetHandler(ByteKindProvider value)
{
handler=value;
}
}
internal sealed class AnalysisFactory
{
public AnalysisFactory()
{
}
/// <summary>
/// The outer tracker receives LicenseActivationHandler, request validation and an inner tracker.
/// The inner tracker holds request setup with model-loader discovery, RuleTypeProvider, settings
/// binding with AnalyzerRunner, and the report job. Last come the code-analysis report paths, the
/// report handler and cleanup.
/// </summary>
internal static IReportEvents CreateStandard()
{
return new AnalysisProgressTracker(new LicenseActivationHandler(), new AnalysisRequestValidator(),
new AnalysisStageProgressTracker(new AnalysisPipeline(new RequestInitializer(), new ModelLoaderDiscovery()), new RuleTypeProvider(), new SettingsVisitorBinder(new SettingsLoader(), new AnalyzerRunner()), new AnalysisReportJob()),
new ReportPaths(OBNOZO.Sdk.Reports.AnalysisType.CodeAnalysis), new AnalysisReportHandler(), new AnalysisCleanupHandler(), EncodedStringLoader.DecryptString(2070529999));
}
/// <summary>
/// Same chain as CreateStandard, except that AnalysisRequestFilter replaces
/// LicenseActivationHandler and the final string argument is null.
/// </summary>
internal static IReportEvents CreateLite()
{
return new AnalysisProgressTracker(new AnalysisRequestFilter(), new AnalysisRequestValidator(),
new AnalysisStageProgressTracker(new AnalysisPipeline(new RequestInitializer(), new ModelLoaderDiscovery()), new RuleTypeProvider(), new SettingsVisitorBinder(new SettingsLoader(), new AnalyzerRunner()), new AnalysisReportJob()),
new ReportPaths(OBNOZO.Sdk.Reports.AnalysisType.CodeAnalysis), new AnalysisReportHandler(), new AnalysisCleanupHandler(), null);
}
/// <summary>
/// Swaps in MetricTypeProvider and the Metrics report type.
/// </summary>
internal static IReportEvents CreateDeep()
{
return new AnalysisProgressTracker(new LicenseActivationHandler(), new AnalysisRequestValidator(),
new AnalysisStageProgressTracker(new AnalysisPipeline(new RequestInitializer(), new ModelLoaderDiscovery()), new MetricTypeProvider(), new SettingsVisitorBinder(new SettingsLoader(), new AnalyzerRunner()), new AnalysisReportJob()),
new ReportPaths(OBNOZO.Sdk.Reports.AnalysisType.Metrics), new AnalysisReportHandler(), new AnalysisCleanupHandler(), EncodedStringLoader.DecryptString(2070530003));
}
/// <summary>
/// Swaps in DependencyTypeProvider and the Dependencies report type.
/// </summary>
internal static IReportEvents CreateQuick()
{
return new AnalysisProgressTracker(new LicenseActivationHandler(), new AnalysisRequestValidator(),
new AnalysisStageProgressTracker(new AnalysisPipeline(new RequestInitializer(), new ModelLoaderDiscovery()), new DependencyTypeProvider(), new SettingsVisitorBinder(new SettingsLoader(), new AnalyzerRunner()), new AnalysisReportJob()),
new ReportPaths(OBNOZO.Sdk.Reports.AnalysisType.Dependencies), new AnalysisReportHandler(), new AnalysisCleanupHandler(), EncodedStringLoader.DecryptString(2070529969));
}
/// <summary>
/// Swaps in InventoryTypeBinding and the Inventory report type.
/// </summary>
internal static IReportEvents CreateThorough()
{
return new AnalysisProgressTracker(new LicenseActivationHandler(), new AnalysisRequestValidator(),
new AnalysisStageProgressTracker(new AnalysisPipeline(new RequestInitializer(), new ModelLoaderDiscovery()), new InventoryTypeBinding(), new SettingsVisitorBinder(new SettingsLoader(), new AnalyzerRunner()), new AnalysisReportJob()),
new ReportPaths(OBNOZO.Sdk.Reports.AnalysisType.Inventory), new AnalysisReportHandler(), new AnalysisCleanupHandler(), EncodedStringLoader.DecryptString(2070529132));
}
/// <summary>
/// Uses ServiceBinding, the Custom report type and DetailedReportHandler, and passes the same final
/// string as CreateCustom.
/// </summary>
internal static IReportEvents CreateFull()
{
return new AnalysisProgressTracker(new LicenseActivationHandler(), new AnalysisRequestValidator(),
new AnalysisStageProgressTracker(new AnalysisPipeline(new RequestInitializer(), new ModelLoaderDiscovery()), new ServiceBinding(), new SettingsVisitorBinder(new SettingsLoader(), new AnalyzerRunner()), new AnalysisReportJob()),
new ReportPaths(OBNOZO.Sdk.Reports.AnalysisType.Custom), new DetailedReportHandler(), new AnalysisCleanupHandler(), EncodedStringLoader.DecryptString(2070529100));
}
/// <summary>
/// Builds a run from parts the caller supplies. ApplicationLoadTask takes the given model loaders
/// in place of ModelLoaderDiscovery. CustomVisitorProvider supplies the given visitors.
/// ReportGenerationStep receives the reports and sections in place of ReportPaths.
/// </summary>
internal static IReportEvents CreateCustom(OBNOZO.Sdk.IVisitor[] visitors, OBNOZO.Sdk.IModelLoader[] modelLoaders, OBNOZO.Sdk.Reports.IReport[] reports, OBNOZO.Sdk.Reports.IReportSection[] sections)
{
return new AnalysisProgressTracker(new LicenseActivationHandler(), new AnalysisRequestValidator(),
new AnalysisStageProgressTracker(new AnalysisPipeline(new RequestInitializer(), new ApplicationLoadTask(modelLoaders)), new CustomVisitorProvider(visitors), new SettingsVisitorBinder(new SettingsLoader(), new AnalyzerRunner()), new AnalysisReportJob()),
new ReportGenerationStep(OBNOZO.Sdk.Reports.AnalysisType.Custom, reports, sections), new DetailedReportHandler(), new AnalysisCleanupHandler(), EncodedStringLoader.DecryptString(2070529100));
}
}
/// <summary>
/// Returns the log level and log path as strings loaded from EncodedStringLoader on every call;
/// nothing here can be changed at run time.
/// </summary>
internal sealed class LoggingConfigService : OBNOZO.Engine.Logging.Interfaces.IConfigService
{
public LoggingConfigService()
{
}
public string GetLogLevel()
{
return EncodedStringLoader.DecryptString(2070529468);
}
public string GetLogPath()
{
return EncodedStringLoader.DecryptString(2070529456);
}
}
/// <summary>
/// The ErrorCode is fixed at construction, because its setter is private and only the constructor
/// calls it.
/// </summary>
internal class ContextualException : ProcessingException
{
private ErrorCode cause;
internal ContextualException(ErrorCode errorCode, string message) : base(message)
{
SetCause(errorCode);
}
internal ErrorCode GetCause()
{
return cause;
}
private void SetCause(ErrorCode value)
{
cause=value;
}
}
internal sealed class CommandLineOptions
{
private readonly OBNOZO.Engine.CommandLineParserSettings settings;
private System.Collections.Generic.Dictionary<string, string> longNames;
private System.Collections.Generic.Dictionary<string, OptionBinding> options;
private System.Collections.Generic.Dictionary<string, int> exclusiveSetCounts;
/// <summary>
/// Case sensitivity of option names comes from the parser settings, while exclusive-set names are
/// always compared ignoring case. The counting dictionary exists only when mutual exclusion is
/// enabled, which is also the only case in which AreExclusiveSetsValid reads it.
/// </summary>
public CommandLineOptions(int capacity, OBNOZO.Engine.CommandLineParserSettings parserSettings)
{
settings=parserSettings;
System.Collections.Generic.IEqualityComparer<string> comparer;
if(settings.GetCaseSensitive())
{
comparer=System.StringComparer.Ordinal;
}
else
{
comparer=System.StringComparer.OrdinalIgnoreCase;
}
longNames=new System.Collections.Generic.Dictionary<string, string>(capacity, comparer);
options=new System.Collections.Generic.Dictionary<string, OptionBinding>(capacity * 2, comparer);
if(settings.GetMutuallyExclusive())
{
exclusiveSetCounts=new System.Collections.Generic.Dictionary<string, int>(capacity, System.StringComparer.OrdinalIgnoreCase);
}
}
/// <summary>
/// Tries the name as a key first, then as a long name mapped to the key it was stored under; an
/// unknown name returns null. For example, an option with short name o and long name output, stored
/// as this["o"], is also found by this["output"], which maps to "o".
/// </summary>
public OptionBinding this[string name]
{
get
{
OptionBinding option;
if(options.ContainsKey(name))
{
option=options[name];
}
else
{
if(!longNames.ContainsKey(name))
{
return null;
}
string shortName=longNames[name];
option=options[shortName];
}
return option;
}
// Stores the option under the given name; when it has both names, also maps its long name to its
// short name so that the getter can resolve it.
set
{
options[name]=value;
if(value.HasBothNames())
{
longNames[value.GetLongName()]=value.GetShortName();
}
}
}
/// <summary>
/// Exclusive sets are checked before required options, and either failing makes the result false.
/// </summary>
public bool IsValid()
{
return AreExclusiveSetsValid() && AreRequiredOptionsSpecified();
}
private bool AreRequiredOptionsSpecified()
{
foreach(OptionBinding option in options.Values)
{
if(option.IsRequired() && !option.IsSpecified())
{
return false;
}
}
return true;
}
/// <summary>
/// Counts the specified options in each exclusive set and fails if any set has two or more. For
/// example, options a and b both in set "mode" and both specified give a count of 2 and false.
/// </summary>
private bool AreExclusiveSetsValid()
{
if(!settings.GetMutuallyExclusive())
{
return true;
}
exclusiveSetCounts.Clear();
foreach(OptionBinding option in options.Values)
{
if(option.IsSpecified() && option.GetMutuallyExclusiveSet() != null)
{
CountExclusiveSet(option);
}
}
foreach(int count in exclusiveSetCounts.Values)
{
if(count > 1)
{
return false;
}
}
return true;
}
private void CountExclusiveSet(OptionBinding option)
{
string setName=option.GetMutuallyExclusiveSet();
if(!exclusiveSetCounts.ContainsKey(setName))
{
exclusiveSetCounts.Add(setName, 0);
}
exclusiveSetCounts[setName]++ ;
}
}
/// <summary>
/// Read-only pair whose equality and hash code come from both parts through
/// EqualityComparer&lt;T&gt;.Default, so pairs with equal parts match as dictionary keys.
/// </summary>
internal sealed class Pair<T0, T1>
{
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private readonly T0 first;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private readonly T1 second;
[System.Diagnostics.DebuggerHidden]
public Pair(T0 firstValue, T1 secondValue)
{
first=firstValue;
second=secondValue;
}
public T0 First()
{
return first;
}
public T1 Second()
{
return second;
}
[System.Diagnostics.DebuggerHidden]
public override bool Equals(object obj)
{
Pair<T0, T1> other=obj as Pair<T0, T1>;
return other != null && System.Collections.Generic.EqualityComparer<T0>.Default.Equals(first, other.first) && System.Collections.Generic.EqualityComparer<T1>.Default.Equals(second, other.second);
}
[System.Diagnostics.DebuggerHidden]
public override int GetHashCode()
{
return (1337516871 + System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(first)) * -1521134295 + System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(second);
}
[System.Diagnostics.DebuggerHidden]
public override string ToString()
{
// Null parts are passed to the loaded format string as null, so ToString does not throw on them.
return string.Format(null, EncodedStringLoader.DecryptString(2070510149), new object[]{ first?.ToString(), second?.ToString() });
}
}
internal sealed class CharVariant : ValueNode
{
private char value;
public CharVariant()
{
}
public char GetValue()
{
return value;
}
public void SetValue(char newValue)
{
value=newValue;
}
public override object BoxedValue()
{
return GetValue();
}
public override void BoxedValue(object value)
{
SetValue(System.Convert.ToChar(value));
}
public override int Kind()
{
return 9;
}
/// <summary>
/// Copies the source's declared type, then picks the conversion from the source's Kind. Integer and
/// native kinds are cast to char, while BooleanValue, ValueWrapper and DateTimeValue go through
/// Convert.ToChar. Any other kind, including the floating ones, throws ArgumentOutOfRangeException.
/// Returns this, so an IntValue of 65 yields 'A' and the call can be chained.
/// </summary>
public override ValueNode ConvertFrom(ValueNode source)
{
DeclaredType(source.DeclaredType());
switch(source.Kind())
{
case 0:
SetValue(System.Convert.ToChar(((BooleanValue)source).Flag));
break;
case 17:
SetValue((char)((IntValue)source).Value);
break;
case 11:
SetValue((char)((LongVariant)source).GetValue());
break;
case 14:
SetValue((char)((Int16Variant)source).GetValue());
break;
case 5:
SetValue((char)((Int32Value)source).GetValue());
break;
case 3:
SetValue((char)((UInt64Value)source).Value());
break;
case 10:
SetValue((char)((UShortValue)source).GetValue());
break;
case 4:
SetValue((char)(int)((IntPtrValue)source).Value);
break;
case 8:
SetValue((char)(uint)((NativeUIntValue)source).GetValue());
break;
case 22:
SetValue(System.Convert.ToChar(((ValueWrapper)source).GetInnerValue()));
break;
case 23:
SetValue((char)((SByteValue)source).GetValue());
break;
case 15:
SetValue((char)((ByteValue)source).Value());
break;
case 9:
SetValue(((CharVariant)source).GetValue());
break;
case 16:
SetValue(System.Convert.ToChar((object)((DateTimeValue)source).GetValue()));
break;
default:
throw new System.ArgumentOutOfRangeException();
}
return this;
}
public override ValueNode Clone()
{
CharVariant copy=new CharVariant();
copy.SetValue(value);
copy.DeclaredType(DeclaredType());
return copy;
}
}

internal sealed class AnalysisContext : IAnalysisContext
{
private readonly System.Collections.Generic.IEnumerable<OBNOZO.Sdk.IVisitor> analysisVisitors;
private readonly OBNOZOSettings analysisSettings;
private readonly OBNOZO.Engine.IAnalysisRequest analysisRequest;
/// <summary>
/// Visitors are turned into an array once, unless they already are one, so a lazy sequence is not
/// enumerated again on each GetVisitors call; settings, visitors and request must all be non-null.
/// </summary>
internal AnalysisContext(OBNOZOSettings settings, System.Collections.Generic.IEnumerable<OBNOZO.Sdk.IVisitor> visitorSource, OBNOZO.Engine.IAnalysisRequest request)
{
OBNOZO.Sdk.Utilities.Contract.RequiresArgumentNonNull<OBNOZOSettings>(() => settings, settings);
OBNOZO.Sdk.IVisitor[] visitors=(visitorSource as OBNOZO.Sdk.IVisitor[]) ?? System.Linq.Enumerable.ToArray<OBNOZO.Sdk.IVisitor>(visitorSource);
OBNOZO.Sdk.Utilities.Contract.RequiresArgumentNonNull<OBNOZO.Sdk.IVisitor[]>(() => visitors, visitors);
OBNOZO.Sdk.Utilities.Contract.RequiresArgumentNonNull<OBNOZO.Engine.IAnalysisRequest>(() => request, request);
analysisSettings=settings;
analysisVisitors=visitors;
analysisRequest=request;
}
public System.Collections.Generic.IEnumerable<OBNOZO.Sdk.IVisitor> GetVisitors()
{
return analysisVisitors;
}
public OBNOZOSettings GetSettings()
{
return analysisSettings;
}
public OBNOZO.Engine.IAnalysisRequest GetRequest()
{
return analysisRequest;
}
}
internal sealed class CompletionLogger : AnalysisNotifierBase<OBNOZO.Engine.IAnalysisReport, OBNOZO.Engine.IAnalysisReport>
{
public CompletionLogger()
{
}
/// <summary>
/// Logs one informational message and passes the report on unchanged.
/// </summary>
public override void Publish(OBNOZO.Engine.IAnalysisReport report)
{
Logger.InfoFormat(EncodedStringLoader.DecryptString(2070525369), new object[0]);
RaiseResult(report);
}
}
internal sealed class LongVariant : ValueNode
{
private long value;
public LongVariant()
{
}
public long GetValue()
{
return value;
}
public void SetValue(long newValue)
{
value=newValue;
}
public override object BoxedValue()
{
return GetValue();
}
// ulong, float and double are cast directly instead of going through Convert.ToInt64. Floating
// values are truncated toward zero (2.7 gives 2, where Convert.ToInt64 gives 3). A ulong above
// long.MaxValue is reinterpreted in an unchecked context instead of raising OverflowException.
public override void BoxedValue(object value)
{
if(value is ulong)
{
SetValue((long)(ulong)value);
return;
}
if(value is float)
{
SetValue((long)((float)value));
return;
}
if(value is double)
{
SetValue((long)((double)value));
return;
}
SetValue(System.Convert.ToInt64(value));
}
public override ValueNode Clone()
{
LongVariant copy=new LongVariant();
copy.SetValue(value);
copy.DeclaredType(DeclaredType());
return copy;
}
public override int Kind()
{
return 11;
}
/// <summary>
/// Copies the source's declared type and converts by Kind. A BooleanValue becomes 0 or 1, and integer,
/// native, DoubleValue and SingleValue values are cast. ValueWrapper and DateTimeValue go through
/// Convert.ToInt64, and unknown kinds throw ArgumentOutOfRangeException.
/// </summary>
public override ValueNode ConvertFrom(ValueNode source)
{
DeclaredType(source.DeclaredType());
switch(source.Kind())
{
case 0:
SetValue((long)System.Convert.ToByte(((BooleanValue)source).Flag));
break;
case 15:
SetValue((long)((ByteValue)source).Value());
break;
case 14:
SetValue((long)((Int16Variant)source).GetValue());
break;
case 17:
SetValue((long)((IntValue)source).Value);
break;
case 23:
SetValue((long)((SByteValue)source).GetValue());
break;
case 10:
SetValue((long)((UShortValue)source).GetValue());
break;
case 5:
SetValue((long)((Int32Value)source).GetValue());
break;
case 11:
SetValue(((LongVariant)source).GetValue());
break;
case 3:
SetValue((long)((UInt64Value)source).Value());
break;
case 16:
SetValue(System.Convert.ToInt64((object)((DateTimeValue)source).GetValue()));
break;
case 22:
SetValue(System.Convert.ToInt64(((ValueWrapper)source).GetInnerValue()));
break;
case 4:
SetValue((long)((IntPtrValue)source).Value);
break;
case 8:
SetValue((long)(ulong)((NativeUIntValue)source).GetValue());
break;
case 20:
SetValue((long)((DoubleValue)source).GetValue());
break;
case 13:
SetValue((long)((SingleValue)source).GetValue());
break;
default:
throw new System.ArgumentOutOfRangeException();
}
return this;
}
}
