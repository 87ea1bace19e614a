/// <summary>
/// Settings type that adds nothing to OBNOZOSettings beyond a public parameterless constructor.
/// </summary>
internal sealed class AnalysisSettings : OBNOZOSettings
{
	public AnalysisSettings()
	{
	}
}
