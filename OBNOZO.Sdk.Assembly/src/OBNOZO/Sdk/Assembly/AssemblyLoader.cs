/*
 * Turns one file found in a package into an AssemblyFile model, returning an empty list for .pdb
 * files and for assemblies the helper reports as system assemblies. A file that Mono.Cecil cannot
 * read is not treated as a system assembly, so it still reaches AssemblyFile. The new model is
 * built up against its parent and service provider before it is returned as a one-element list.
 */
using System.Collections.Generic;
using System.Resources;
using Mono.Cecil;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using System;
namespace OBNOZO.Sdk.Assembly
{
    public class AssemblyLoader : IModelPartLoader
    {
        public List<string> LoadableExtensions()
        {
            return new List<string>
            {
                "dll",
                "exe",
                "pdb"
            };
        }

        public int ExecutionOrder
        {
            get { return 1000; }
        }

        public List<IModel> LoadModelFromFile(string fileName, string searchFolder, string analysisFolder, IServiceProvider serviceProvider, IChildItem parent)
        {
            // LoadableExtensions accepts .pdb files, but they produce no model here. The check
            // ignores case, so "App.PDB" is dropped too.
            if (fileName.EndsWith(".pdb", StringComparison.InvariantCultureIgnoreCase))
            {
                return new List<IModel>();
            }
            IElementSummaryProvider parentWithSummary = null;
            if (parent is IElementSummaryProvider)
            {
                parentWithSummary = parent as IElementSummaryProvider;
            }

            bool isSystemAssembly = false;

            try
            {
                isSystemAssembly = AssemblyHelper.IsMicrosoftAssembly(AssemblyDefinition.ReadAssembly(fileName));
            }
            catch
            {
            }


            if (isSystemAssembly)
            {
                return new List<IModel>();
            }

            var file = new AssemblyFile(fileName, parentWithSummary, searchFolder, analysisFolder);

            file.BuildUp(parent, serviceProvider);

            return new List<IModel> { file };
        }
    }
}
