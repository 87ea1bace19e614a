/*
 * Loader contract for single files: LoadableExtensions lists the extensions the loader handles,
 * and LoadModelFromFile turns one such file into a list of models under the given parent item.
 */
using System;
using OBNOZO.Sdk.Model;
using System.Collections.Generic;

namespace OBNOZO.Sdk
{
    /// <summary>
    /// Interface implemented by a loader that is responsible for loading valid files.
    /// Those files and the content is used later in the analysing process.
    /// </summary>
    public interface IModelPartLoader : IModelLoader
    {
        List<string> LoadableExtensions();
        List<IModel> LoadModelFromFile(string fileName,
            string searchFolder,
            string tempFolder,
            IServiceProvider serviceProvider,
            IChildItem parent);
    }
}
