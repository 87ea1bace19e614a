/*
 * Supplies the template compiler with references to every assembly loaded in the current
 * application domain that has a file on disk, and keeps a concurrent map from full type names to
 * registered types. GetReferences is read by the compiler whenever it needs references;
 * RegisterType fills the map on its own, and FindFirstMatch picks a path by its ending.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using RazorEngine.Compilation;
using RazorEngine.Compilation.ReferenceResolver;

/// <summary>
///     Default implementation of a reference resolver.
/// </summary>
internal sealed class AssemblyReferenceResolver : IReferenceResolver
{
    #region Fields

    /// <summary>
    ///     Holds the registered types by their full name.
    /// </summary>
    public ConcurrentDictionary<string, Type> TypesByName = new ConcurrentDictionary<string, Type>();

    #endregion

    #region Methods
    public string FindFirstMatch(IEnumerable<string> locations, string name)
    {
            // Returns the first location whose text ends with the name, so "Core.dll" would also
            // match "MyCore.dll"; First throws InvalidOperationException when nothing matches or
            // the sequence is empty.
            return locations.First(f => f.EndsWith(name));
    }

    /// <summary>
    ///     Gets the assembly references for the specified directory and appends it to the specified reference collection.
    /// </summary>
    /// <param name="context">The compilation context.</param>
    /// <param name="references">The referencing collection to modify.</param>
    /// <returns>The modified collection which was specified in <paramref name="references" />.</returns>
    public IEnumerable<CompilerReference> GetReferences(TypeContext context, IEnumerable<CompilerReference> references)
    {
        // The method is an iterator, so the loaded assemblies are read lazily each time the result
        // is enumerated, not when the method is called.
        if (references != null)
        {
            foreach (var reference in references)
            {
                yield return reference;
            }
        }

        foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
        {
            // Dynamic or in-memory assemblies have no file to reference, so entries with an empty
            // location or the "(Unknown)" marker are skipped.
            if (assembly != null && !string.IsNullOrWhiteSpace(assembly.Location) && assembly.Location != "(Unknown)")
            {
                yield return CompilerReference.From(assembly.Location);
            }
        }
    }

    #endregion

    internal void RegisterType(Type type)
    {
        // The first type registered under a full name is kept; TryAdd also refuses duplicates, so
        // a later type with the same name is ignored even if two threads both pass the check.
        if (!this.TypesByName.ContainsKey(type.FullName))
        {
            this.TypesByName.TryAdd(type.FullName, type);
        }
    }
}
