/*
 * Root of the analysis model. It holds the loaded models, the flat set of enumerated elements,
 * schema and loader errors, and the counters for package loading progress. It implements the
 * child-item and package interfaces with fixed answers, so any walk up from an element stops here:
 * it has no parent, returns itself as application, and supplies no resources or suppressions.
 * BuildUp(IServiceProvider) has to run before loading progress is reported, because it sets the
 * package count.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Serialization;
using OBNOZO.Sdk.Engine;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.Visitor;

namespace OBNOZO.Sdk.Model
{
   [Description("SharePointApplication")]
   public class SharePointApplication : ISharePointApplication, IChildItem<object>, IChildItem, IPackage
   {

      public event Action<object, int, string> Progress;
      public event Action<object, string> LogMessage;

      private int numberOfPackages = 0;
      private int loadedPackages = 0;

      public SharePointApplication()
      {
         AnalysisLocation = string.Empty;
         // ConcurrentBag lets parallel loaders add errors without extra locking, but it keeps no
         // insertion order.
         SchemaErrors = new ConcurrentBag<ModelLoaderError>();
         LoaderErrors = new ConcurrentBag<Exception>();
         Models = new List<IModel>();
      }

      public SharePointApplication(string analysisDirectory)
         : this()
      {
         Contract.RequiresArgumentNonNullAndNonEmptyString(() => analysisDirectory, analysisDirectory);

         AnalysisLocation = analysisDirectory;
      }

      #region Implementation of ISharePointApplication

      [XmlIgnore]
      public IEnumerable<IModel> Models { get; set; }   

      [XmlIgnore]
      public string AnalysisLocation { get; }

      [XmlIgnore]
      [DoNotIterate]
      public IEnumerable<object> Enumerated { get; set; }

      public void BuildUp(IServiceProvider serviceProvider)
      {
         Contract.RequiresArgumentNonNull(() => serviceProvider, serviceProvider);
         
         // Each model counts as one package for progress, and the loaded counter restarts at zero.
         numberOfPackages = Models.Count();
         loadedPackages = 0;
      }

      private void LoadingFinished(IPackage package, double duration)
      {
         loadedPackages++;
         if (numberOfPackages > 0)
         {
            // After 3 of 8 packages this gives 3 / 8 * 100 = 37.5, which Math.Round rounds to
            // even, giving 38. After 1 of 8 it gives 12.5, which becomes 12. With a package count
            // of zero the counter still advances, but nothing is reported.
            var progress = (int)Math.Round((double)loadedPackages / numberOfPackages * 100);

            LogMessage.Raise(this, $"Package '{package.PackageName}' loaded in {duration} ms");

            Progress.Raise(this, progress, $"Package {loadedPackages}:\"{package.PackageName}\" of {numberOfPackages} loaded");
         }
      }
      #endregion

      /// <summary>
      /// Adds a schema Error. Intended to be used from serializers
      /// </summary>
      /// <param name="elementSummary"></param>
      /// <param name="message"></param>
      /// <param name="line"></param>
      /// <param name="column"></param>
      /// <param name="sourceCodeLocation"></param>
      public void AddSchemaError(IElementSummaryProvider elementSummary, string message, int line, int column, string sourceCodeLocation)
      {
         SchemaErrors.Add(new ModelLoaderError(elementSummary, message, line, column, sourceCodeLocation));
      }

      /// <summary>
      /// Adds an general loading exeption
      /// </summary>
      /// <param name="exception"></param>
      public void AddLoaderException(Exception exception)
      {
         LoaderErrors.Add(exception);
      }

      private List<InternalResourceFile> internalResourceFilesCache;

      [XmlIgnore]
      [DoNotIterate]
      public List<InternalResourceFile> InternalResourceFiles
      {
         get
         {
            if (internalResourceFilesCache == null)
            {
               // The list is collected from Enumerated on first read and cached. Enumerated must
               // be set by then, and later changes to it are not reflected.
               internalResourceFilesCache = Enumerated.OfType<IResourceDictionaryProvider>().SelectMany(rp => rp.InternalResourceFiles).ToList();
            }
            return internalResourceFilesCache;
         }
      }

      [XmlIgnore]
      [DoNotIterate]
      public ConcurrentBag<ModelLoaderError> SchemaErrors { get; set; }

      [XmlIgnore]
      [DoNotIterate]
      public ConcurrentBag<Exception> LoaderErrors { get; set; }

      #region IChild Implementation (for API backwards compatibility)

      [XmlIgnore]
      [DoNotIterate]
      public object Parent { get { return null; } }

      public void BuildUp(object parentElement, IServiceProvider serviceProvider)
      {
         // do nothing
      }

      [XmlIgnore]
      [DoNotIterate]
      public IPackage ParentPackage { get { return null; } }

        [XmlIgnore]
        [DoNotIterate]
        public ISharePointApplication ParentApplication { get { return this; } }

        /// <summary>
        /// The root holds no resources, so lookups here return the default, an empty dictionary or
        /// an empty list. That ends the upward search in ChildItem.
        /// </summary>
        public string GetResourceString(string resourceKey, string defaultValue, bool includeNonDefaultResxFiles)
        {
           return defaultValue;
        }

        public Dictionary<string, string> GetAllResourceStrings(string resourceKey, bool includeNonDefaultResxFiles)
        {
           return new Dictionary<string, string>();
        }

        public SuppressMessageInfo GetSuppressMessageInfo()
        {
           return new SuppressMessageInfo();
        }

        public bool IsAnalyzable { get { return true; } }
        #endregion

        #region IPackage Implementation (for API backwards compatibility)
         public string OBNOZOComment { get; set; }
         public bool HasNotifications { get; set; }

         public string PackageName { get { return "AnalysisRoot"; } }
         public string PackageFolder { get { return "AnalysisRoot"; } }
         public string PackageType { get { return "Application"; } }
         public string PackageDeploymentPath { get { return "AnalysisRoot"; } }
         public int TargetSharePointVersion { get { return 12; } }

         public object GetParent()
         {
            return null;
         }

         public void OnAnalysisStarting()
         {
            // do nothing
         }

         public void OnAnalysisFinished()
         {
            // do nothing
         }
      #endregion

      public List<ResourceTranslation> GetAllTranslations(string originalresourceKey, bool includeNonDefaultResxFiles)
      {
         return new List<ResourceTranslation>();
      }
   }
}
