/*
 * Binds the dependency service to the IDependency interface type.
 */
using System;

using OBNOZO.Sdk.Dependencies;

/// <summary>
/// The binding of the dependency type
/// </summary>
internal sealed class DependencyTypeProvider : ServiceBinding
{
    /// <summary>
    /// Gets the dependency type behind this binding
    /// </summary>
    internal override Type GetVisitorType()
    {
        return typeof(IDependency);
    }
}
