/*
 * Loads the application model with the model loaders given at construction, in their execution
 * order, instead of the loaders found beside the engine (see ModelLoaderDiscovery).
 */
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;

internal sealed class ApplicationLoadTask : AnalysisNotifierBase<AnalysisResult, ISharePointApplication>
{
    private readonly List<IModelLoader> loaders;

    internal ApplicationLoadTask(IModelLoader[] modelLoaders)
    {
        this.loaders = modelLoaders.OrderBy(loader => loader.ExecutionOrder).ToList();
    }

    public override void Publish(AnalysisResult input)
    {
        RaiseLog(this, 1, EncodedStringLoader.DecryptString(2070540058));
        var application = ModelPipeline.LoadApplication(input.Configuration.TempDirectory, input.Configuration.InputFiles, this.loaders, input.Configuration);
        RaiseLog(this, 100, EncodedStringLoader.DecryptString(2070540229));
        RaiseResult(application);
    }
}
