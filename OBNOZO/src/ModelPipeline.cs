/*
 * Builds the analysis model for one application. It orders the input files and folders by loader
 * execution order, then loads the files in parallel, one folder group at a time, and after them
 * the input folders, also in parallel. Every object found in a loaded model goes into one shared
 * concurrent bag. An element that points to another file starts a parallel nested load with that
 * element as its parent. Static bags of processed paths and MD5 hashes, reset for each
 * application, keep a file from being loaded twice. At the end each package is given a query for
 * its own children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using OBNOZO.Sdk;
using log4net.Core;
using System.IO;
using log4net.Config;
using System.Collections.Concurrent;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Utilities;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Security.Cryptography;

internal static class ModelPipeline
{
    internal static readonly ILog Log = log4net.LogManager.GetLogger("Tests");
    /// <summary>
    /// These bags are shared by every loading thread. Contains on a ConcurrentBag scans the whole
    /// bag, so each check grows with the number of files processed.
    /// </summary>
    static ConcurrentBag<string> ProcessedFiles = new ConcurrentBag<string>();
    static ConcurrentBag<string> ProcessedFileHashes = new ConcurrentBag<string>();
    private static readonly object ProcessedLock = new object();
    private static void LoadFolder(
        String searchFolder,
        string fullSourceFolder, string rootSearchFolder,
        ConcurrentBag<Object> result,
        IEnumerable<IModelLoader> loaders,
        IServiceProvider provider,
        string appName,
        IChildItem parent)
    {
        try
        {
            // Every folder loader runs on the folder, and the models it returns are passed to the
            // part loaders for nested files. The try block encloses the whole loop, so an
            // exception from one folder loader also skips the loaders after it.
            foreach (var folderLoader in loaders.OfType<IModelFolderLoader>())
            {
                Log.DebugFormat("Loading Folder {0} for Application {1} for Element {2}", searchFolder, appName, parent.GetType().Name);
                LoadFolder(
                    folderLoader.LoadModelFromFolder(searchFolder, rootSearchFolder, appName, provider, parent),
                    fullSourceFolder, rootSearchFolder,
                    result, loaders.OfType<IModelPartLoader>(), provider, appName, parent);
            }
        }
        catch (Exception ex)
        {
            Log.ErrorFormat("An exception occured while loading the content of the folder named {0} : {1}", searchFolder, ex.Message);
        }
    }

    /// <summary>
    /// Produces the Base64 text of the MD5 digest of the file's contents, used to spot identical
    /// files under different paths. It throws if the file cannot be opened, and its callers catch
    /// that.
    /// </summary>
    private static string CalculateMD5Hash(string input)
    {
        using (MD5 md5 = MD5.Create())
        {
            using (FileStream stream = DirectoryHelper.OpenRead(input))
            {
                return Convert.ToBase64String(md5.ComputeHash(stream));
            }
        }
    }

    private static void LoadFile(
       String inputFilePath,
       string fullSourceFolder,
       string rootSearchFolder,
       ConcurrentBag<Object> result,
       IEnumerable<IModelPartLoader> loaders,
       IServiceProvider provider,
       String appName,
       IChildItem parent)
    {
        try
        {
            // A file is skipped if its path or its content hash has already been seen.
            if (ProcessedFiles.Contains(inputFilePath)) return;
            string cs = CalculateMD5Hash(inputFilePath);
            lock (ProcessedLock)
            {
                if (ProcessedFiles.Contains(inputFilePath) || ProcessedFileHashes.Contains(cs)) return;
                ProcessedFiles.Add(inputFilePath);
                ProcessedFileHashes.Add(cs);
            }
            foreach (var loader in loaders)
            {
                var loadableExtensions = loader.LoadableExtensions();
                Boolean isLoadable = false;
                // The extension is compared without its dot and ignoring case. For example,
                // "Feature.XML" gives "XML", which matches a loader listing only "xml".
                // Here every matching loader runs, not only the first.
                var extension = Path.GetExtension(inputFilePath)?.Replace(".", String.Empty);
                if (loadableExtensions.Any(e => string.Equals(e, extension, StringComparison.OrdinalIgnoreCase)))
                {
                    isLoadable = true;
                }
                if (isLoadable)
                {
                    var stopwatch = new Stopwatch();
                    stopwatch.Start();
                    Log.DebugFormat("Loading File {0} for Application {1} for Element {2}", inputFilePath, appName, parent.GetType().Name);
                    var FileContent = loader.LoadModelFromFile(inputFilePath, rootSearchFolder, appName, provider, parent);
                    Log.DebugFormat("In {2}ms by {1} - {0}", inputFilePath, loader.GetType().ToString(), stopwatch.ElapsedMilliseconds, FileContent.Count);
                    // The models loaded from the file get the same parent as the file itself, and
                    // their referenced files are loaded in turn.
                    LoadFolder(FileContent, fullSourceFolder, rootSearchFolder, result, loaders, provider, appName, parent);
                }
            }
        }
        catch (Exception ex)
        {
            Log.ErrorFormat("An exception occured while loading the content of the folder named {0} : {1}", inputFilePath, ex.Message);
        }
    }

    private static void LoadFolder(
        List<IModel> models,
        string fullSourceFolder,
        string rootSearchFolder,
        ConcurrentBag<Object> result,
        IEnumerable<IModelPartLoader> loaders,
        IServiceProvider provider,
        String appName,
        IChildItem parent)
    {
        // Each model is handled in its own try block, so a failure on one model is logged and the
        // loop moves on to the next.
        foreach (var model in models)
        {
            try
            {
                lock (parent)
                {
                    if (parent.Models == null)
                    {
                        parent.Models = new List<IModel>();
                    }
                    // The updated sequence is assigned back, so parent.Models grows by one model each
                    // time.
                    parent.Models = LINQExtensions.Append(parent.Models, new IModel[] { model });
                }
                var EnumeratedSubElements = new ObjectIterator(model, false).GetEnumerator();
                LogTopLevelPackages(EnumeratedSubElements);
                foreach (var obj in EnumeratedSubElements)
                {
                    // This label is logged only when the object provides no summary.
                    string Source = "System/Compiler";
                    if (obj is IElementSummaryProvider)
                    {
                        try
                        {
                            Source = (obj as IElementSummaryProvider).GetSummary(null, true).TempFileName;
                        }
                        catch (Exception ex)
                        {
                            Source = "Could not get 'TempFileName' - " + ex.Message;
                        }
                    }
                    Log.DebugFormat("Registering {0} from File {1} ", obj.GetType().Name, Source);
                    result.Add(obj);
                }

                Log.DebugFormat("Number of Items found : {0} ", EnumeratedSubElements.Count());
                foreach (var S in EnumeratedSubElements.GroupBy(t => t.GetType()))
                {
                    Log.DebugFormat("[{0}] : {1} ", S.Key.Name, S.Count());
                }

                var summaryProviders = from Models in EnumeratedSubElements
                                       where Models is IElementSummaryProvider
                                       select Models as IElementSummaryProvider;
                var Tasks = new List<Task>();
                foreach (var AnalysedModel in summaryProviders)
                {
                    // Only elements that are both summary providers and child items start nested
                    // loads, and each such element becomes the parent of the models loaded from
                    // its file.
                    IChildItem Elt = AnalysedModel as IChildItem;
                    if (Elt != null)
                    {
                        try
                        {
                            var tempFileName = AnalysedModel.GetSummary(null, true).TempFileName;
                            // Checking before the task starts avoids tasks for files already seen;
                            // LoadFile repeats both checks itself.
                            if (!ProcessedFiles.Contains(tempFileName))
                            {
                                var cs = CalculateMD5Hash(tempFileName);
                                if (!ProcessedFileHashes.Contains(cs))
                                {
                                    Log.DebugFormat("Will Analyze {0}", tempFileName);
                                    // Elt and tempFileName are declared inside the loop body, so
                                    // each task captures its own values.
                                    Tasks.Add(Task.Factory.StartNew(() => LoadFile(
                                         tempFileName, fullSourceFolder, rootSearchFolder,
                                         result, loaders, provider, appName, Elt)));
                                }
                                else
                                {
                                    Log.DebugFormat("Will not Analyze {0} : Already Analysed", tempFileName);
                                }
                            }
                            else
                            {
                                Log.DebugFormat("Will not Analyze {0} : Already Analysed", tempFileName);
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.ErrorFormat("An exception occured while loading the content of the element of type {0} : {1}", Elt.GetType(), ex.Message);
                        }
                    }
                }
                // Waits for all nested loads of this model before moving to the next model.
                // LoadFile catches its own exceptions, so these tasks normally finish without a
                // fault.
                Task.WaitAll(Tasks.ToArray());
            }
            catch (Exception ex)
            {
                Log.ErrorFormat(EncodedStringLoader.DecryptString(2070538480), model.GetType(), ex.Message);
            }
        }
    }

    /// <summary>
    /// Logs only top-level packages. It skips the application itself and any child package whose
    /// parent is another package that is not the application. If reading the parent throws, the
    /// package is still logged.
    /// </summary>
    private static void LogTopLevelPackages(ConcurrentBag<object> all)
    {
        foreach (var group in all.OfType<IPackage>())
        {
            Log.DebugFormat("Group Package {0}", group.PackageName);
            if (group is ISharePointApplication)
                continue;

            try
            {
                if (group is IChildItem)
                {
                    var Current = (group as IChildItem).ParentPackage;
                    if ((Current != group) && !(Current is ISharePointApplication))
                    {
                        continue;
                    }
                }
            }
            catch (Exception ex)
            {
            }

            OBNOZO.Engine.ConsoleLogger.LogPackageStatus(
                EncodedStringLoader.DecryptString(2070538368),
                group.PackageName, group.PackageType, 0);
        }
    }

    internal static SharePointApplication LoadApplication(string appName, List<IInputData> filesAndFolders, List<IModelLoader> loaders, IServiceProvider elementSummaryProvider)
    {
        Log.DebugFormat("Loading content for Application {0}", appName);
        Log.DebugFormat("Input data count : {0}", filesAndFolders.Count());
        foreach (var Input in filesAndFolders)
        {
            Log.DebugFormat("\t Data : {0}", Input.FullSourcePath);
        }

        Log.DebugFormat("Loaders count : {0}", loaders.Count());
        foreach (var Input in loaders)
        {
            Log.DebugFormat("\t Loader : {0} - {1}", Input.GetType().Name, Input.ExecutionOrder);
        }

        // Inputs are sorted by the execution order of the first part loader that accepts their
        // extension, and inputs with no match go last. For example, with loaders of order 5 for
        // "wsp" and 10 for "xml", the inputs a.xml, b.wsp and c.txt become b.wsp, a.xml, c.txt.
        // OrderBy is stable, so equal orders keep their input order.
        filesAndFolders = filesAndFolders.OrderBy(data => GetPluginExecutionOrder(data, loaders)).ToList();

        Log.DebugFormat("Input data count (Ordered by Execution Order) : {0}", filesAndFolders.Count());

        foreach (var Input in filesAndFolders)
        {
            Log.DebugFormat("\t Data : {0}", Input.FullSourcePath);
        }


        var SPApp = new SharePointApplication(appName);

        // The processed-file bags are reset so that each application starts with no files marked
        // as seen.
        ProcessedFiles = new ConcurrentBag<String>();
        ProcessedFileHashes = new ConcurrentBag<string>();

        var result = new ConcurrentBag<Object>();
        // The application object is itself part of the result, so SPApp.Enumerated also contains
        // it.
        result.Add(SPApp);

        // Files are grouped by source folder in order of first appearance. Files within a group
        // load in parallel, and each group finishes before the next one starts.
        foreach (var F in from f in filesAndFolders.OfType<InputFile>()
                          let Folder = f.FullSourceFolder
                          group f by Folder)
        {
            Log.DebugFormat("Loading File {0}", F.Key);
            LoadFile(F, result, loaders.OfType<IModelPartLoader>(), elementSummaryProvider, appName, SPApp);
        }

        // Input folders are loaded only after all input files.
        LoadFolder(filesAndFolders.OfType<InputFolder>(), result, loaders, elementSummaryProvider, appName, SPApp);

        SPApp.Enumerated = result;

        // Each package other than the application is given a deferred LINQ query over the shared
        // bag, so its children are found each time the query is enumerated.
        foreach (var package in result.OfType<IPackage>())
        {
            if (package is ISharePointApplication)
                continue;

            package.Enumerated = result
                .OfType<IChildItem>()
                .Where(child => child.ParentPackage == package);
        }

        return SPApp;
    }

    private static void LoadFile(
        IEnumerable<InputFile> files,
        ConcurrentBag<Object> result,
        IEnumerable<IModelPartLoader> loaders,
        IServiceProvider provider,
        String appName,
        SharePointApplication parent)
    {
        var All = new List<Task>();
        foreach (var file in files)
        {
            // Each file gets its own task, with the application as parent; the method blocks until
            // all of them finish.
            All.Add(Task.Factory.StartNew(() => LoadFile(
                file.FullSourcePath, file.FullSourceFolder, file.RootSearchFolder,
                result,
                loaders,
                provider,
                appName,
                parent)));
        }
        Task.WaitAll(All.ToArray());
    }

    private static void LoadFolder(
       IEnumerable<InputFolder> folders,
       ConcurrentBag<Object> result,
       IEnumerable<IModelLoader> loaders,
       IServiceProvider serviceProvider,
       String appName,
       SharePointApplication parent)
    {
        var All = new List<Task>();
        foreach (var folder in folders)
        {
            All.Add(Task.Factory.StartNew(() => LoadFolder(folder.FullSourcePath, folder.FullSourceFolder, folder.RootSearchFolder,
                result, loaders, serviceProvider,
                appName, parent)));
        }
        Task.WaitAll(All.ToArray());
    }

    /// <summary>
    /// Gets the plugin execution order.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="loaders">The loaders.</param>
    /// <returns></returns>
    private static int GetPluginExecutionOrder(IInputData data, List<IModelLoader> loaders)
    {
        // As in LoadFile, the extension is compared ignoring case. The first matching loader in list
        // order decides the result, not the lowest order. A path without an extension gives an empty
        // string, which rarely matches, so such inputs, including most folders, sort last with
        // int.MaxValue.
        var extension = Path.GetExtension(data.FullSourcePath).Replace(".", string.Empty).ToLower();

        foreach (var P in loaders.OfType<IModelPartLoader>())
        {
            if (P.LoadableExtensions().Select(e => e.ToLower()).Contains(extension))
            {
                return P.ExecutionOrder;
            }
        }
        return int.MaxValue;
    }
}
