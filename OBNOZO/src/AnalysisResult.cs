/*
 * The input of model loading: the analysis request whose input files and temp directory the
 * loaders use.
 */
using OBNOZO.Engine;

internal sealed class AnalysisResult
{
    private readonly IAnalysisRequest configuration;

    internal AnalysisResult(IAnalysisRequest configuration)
    {
        this.configuration = configuration;
    }

    public IAnalysisRequest Configuration
    {
        get { return this.configuration; }
    }
}
