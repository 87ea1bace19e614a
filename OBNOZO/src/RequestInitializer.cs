/*
 * First step of model loading: wraps the analysis request as the AnalysisResult the model loader
 * step reads its input files and temp directory from.
 */
using OBNOZO.Engine;

internal sealed class RequestInitializer : AnalysisNotifierBase<IAnalysisRequest, AnalysisResult>
{
    public RequestInitializer()
    {
    }

    public override void Publish(IAnalysisRequest request)
    {
        RaiseLog(this, 100, EncodedStringLoader.DecryptString(2070540058));
        RaiseResult(new AnalysisResult(request));
    }
}
