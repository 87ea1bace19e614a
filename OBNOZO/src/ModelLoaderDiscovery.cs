/*
 * Loads a SharePoint application model from the analysis input after finding loader plug-ins in
 * the engine's own directory. Publish calls LoadModelLoaders, which scans that directory with a
 * VisitorLoader and orders the loaders by ExecutionOrder. It then passes them, with the configured
 * temp directory and input files, to ModelPipeline.LoadApplication and raises the result to
 * subscribers. During each scan an AssemblyResolve handler looks for dependencies beside the
 * assembly that requests them, and a finally block always detaches it again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using OBNOZO.Engine;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Interfaces;
using OBNOZO.Sdk.Model;

/// <summary>
/// Finds the model loaders and loads the SharePoint application from the input files.
/// </summary>
internal sealed class ModelLoaderDiscovery : AnalysisNotifierBase<AnalysisResult, ISharePointApplication>
{
    public ModelLoaderDiscovery()
    {
    }

    /// <summary>
    /// Scan failures are logged and swallowed, and loaders is assigned only once the whole chain
    /// succeeds, so a failure leaves the caller with an empty list instead of an exception.
    /// </summary>
    internal List<IModelLoader> LoadModelLoaders()
    {
        var loaders = new List<IModelLoader>();

        try {
            // Enable lookup of OBNOZO Assemblies...
            AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;

            // Load all model loaders from the same directory where OBNOZO engine resides. 
            String path = new System.IO.FileInfo(Assembly.GetExecutingAssembly().Location).Directory?.FullName;

            Logger.InfoFormat(EncodedStringLoader.DecryptString(2070538680), path);

            // Order loaders by priority.
            var visitorLoader = new VisitorLoader<IModelLoader>();

            // Loaders with the lowest ExecutionOrder come first. OrderBy is stable, so loaders
            // with equal priority keep the order in which GetVisitors returned them.
            loaders = visitorLoader
                .GetVisitors(typeof(IModelLoader), path)
                .OrderBy(loader => loader.ExecutionOrder)
                .ToList();

            Logger.InfoFormat(EncodedStringLoader.DecryptString(2070539880), path);
        }
        catch (Exception ex) { 
            Logger.ErrorFormat(EncodedStringLoader.DecryptString(2070539898), ex.Message, ex.InnerException?.Message);
        }
        finally
        {
            AppDomain.CurrentDomain.AssemblyResolve -= OnAssemblyResolve;
        }

        return loaders;
    }

    /// <summary>
    /// Runs the same directory scan for descriptors but keeps them in discovery order without
    /// sorting. Errors likewise give an empty list.
    /// </summary>
    internal List<IModelLoaderDescriptor> LoadModelLoaderDescriptors()
    {
        var loaders = new List<IModelLoaderDescriptor>();

        try {
            // Enable lookup of OBNOZO Assemblies...
            AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;

            // Load all model loader descriptors from the same directory where OBNOZO engine resides. 
            String path = new System.IO.FileInfo(Assembly.GetExecutingAssembly().Location).Directory?.FullName;

            Logger.InfoFormat(EncodedStringLoader.DecryptString(2070539824), path);

            var visitorLoader = new VisitorLoader<IModelLoaderDescriptor>();
            loaders = visitorLoader.GetVisitors(typeof(IModelLoaderDescriptor), path).ToList();

            Logger.InfoFormat(EncodedStringLoader.DecryptString(2070540029), path);
        }
        catch (Exception ex) { 
            Logger.ErrorFormat(EncodedStringLoader.DecryptString(2070539990), ex.Message, ex.InnerException?.Message);
        }
        finally
        {
            AppDomain.CurrentDomain.AssemblyResolve -= OnAssemblyResolve;
        }

        return loaders;
    }

    /// <summary>
    /// Looks for the missing assembly by its simple name plus a fixed suffix, in the directory of
    /// the assembly that asked for it, or of the executing assembly when the requester is unknown.
    /// Only the simple name is used, so version and culture in the request play no part. Returning
    /// null leaves the runtime to report the load failure.
    /// </summary>
    private System.Reflection.Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
    {
        Assembly requestingAssembly = args.RequestingAssembly ?? Assembly.GetExecutingAssembly();
        AssemblyName name = new AssemblyName(args.Name);
        string path = Path.Combine(Path.GetDirectoryName(requestingAssembly.Location), name.Name + EncodedStringLoader.DecryptString(2070541552));

        if (File.Exists(path))
        {
            try
            {
                Assembly assemblyFile = System.Reflection.Assembly.LoadFrom(path);
                Logger.InfoFormat(EncodedStringLoader.DecryptString(2070540142), args.Name, assemblyFile.FullName);

                return assemblyFile;
            }
            catch
            {
                return null;
            }
        }
        Logger.ErrorFormat(EncodedStringLoader.DecryptString(2070540121), args.Name, path);

        return null;
    }

    /// <summary>
    /// Parses the input files into a SharePoint application. 
    /// </summary>
    /// <param name="input">The analysis input.</param>
    public override void Publish(AnalysisResult input)
    {
        DateTime start = DateTime.Now;

        RaiseLog(this, 1, EncodedStringLoader.DecryptString(2070540058));

        // LoadModelLoaders already absorbs discovery errors, while exceptions from LoadApplication
        // are not caught here and reach the caller.
        var loaders = LoadModelLoaders();

        var application =
                ModelPipeline.LoadApplication(
                        input.Configuration.TempDirectory,
                        input.Configuration.InputFiles,
                        loaders,
                        input.Configuration);
         
        try
        {
            RaiseLog(this, 10, EncodedStringLoader.DecryptString(2070540287));

            RaiseLog(this, 100, EncodedStringLoader.DecryptString(2070540229));

            // Only a ProcessingException from these notifications is routed to RaiseFailure.
            RaiseResult(application);
        }
        catch(ProcessingException err)
        {
            RaiseFailure(err);
        }
    }
}
