/*
 * Turns a type, an identifier and a display name into a dependency provider for that known target.
 */
using System;

namespace OBNOZO.Sdk.Dependencies
{
    // Adds the ability to retrieve known dependencies.
    // This must be implemented individually for analyzer DLLs that handle
    // specific types in a specific target application model.
    public interface IKnownDependenciesProvider
    {
        
        IDependencyInformationProvider GetKnownDependency(System.Type type, string id, string targetDisplayName);        
    }
}
