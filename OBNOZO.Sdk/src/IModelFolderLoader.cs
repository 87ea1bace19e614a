/*
 * Loader contract for a folder: given its path, a search folder, a temp folder, services and a
 * parent item, it returns a list of models.
 */
using OBNOZO.Sdk.Model;
using System.Collections.Generic;

namespace OBNOZO.Sdk
{
    /// <summary>
    /// This interface must be implemented for loaders that are loading data from a solution
    /// folder.
    /// </summary>
    public interface IModelFolderLoader : IModelLoader
    {
        List<IModel> LoadModelFromFolder(
            string path,
            string searchFolder,
            string tempFolder,
            System.IServiceProvider serviceProvider,
            IChildItem parent);
    }
}
