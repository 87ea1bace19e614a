using System;
using System.Collections.Generic;
using System.IO;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Tests.Run
{
    /// <summary>
    /// A folder loader as a user plugs one in: for an input folder named FolderName it returns one
    /// model that points to the package named in the folder's Nested.txt, which the part loaders
    /// then load as a nested file.
    /// </summary>
    public class CustomFolderLoader : IModelFolderLoader
    {
        public const string FolderName = "FolderLoaderInput";

        public int ExecutionOrder { get { return 1; } }

        public List<IModel> LoadModelFromFolder(string path, string searchFolder, string tempFolder, IServiceProvider serviceProvider, IChildItem parent)
        {
            var models = new List<IModel>();
            if (Path.GetFileName(path) == FolderName)
            {
                var model = new NestedPackageReference { File = File.ReadAllText(Path.Combine(path, "Nested.txt")) };
                model.BuildUp((SharePointApplication)parent, serviceProvider);
                models.Add(model);
            }
            return models;
        }
    }

    public class NestedPackageReference : ChildItem<SharePointApplication>, IModel, IElementSummaryProvider
    {
        public string File { get; set; }

        public string ReadableElementName { get { return Path.GetFileName(File); } }

        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            return new ElementSummary(new ElementSummaryData(null) { Name = ReadableElementName, TempFileName = File });
        }
    }
}
