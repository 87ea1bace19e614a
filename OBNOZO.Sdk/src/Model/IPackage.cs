using System.Collections.Generic;

namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// Represents a single package. This can be a .WSP file, .STP, Sandbox, uSandbox etc.
    /// </summary>
    public interface IPackage
    {
        /// <summary>
        /// Gets the name of the package.
        /// </summary>
        /// <value>
        /// The name of the package.
        /// </value>
        string PackageName { get; }

        /// <summary>
        /// The folder where the package is located.
        /// </summary>
        string PackageFolder { get;  }
        
        /// <summary>
        /// Gets the type (WSP, RedgatePowerShellExtension etc.)  of the package.
        /// </summary>
        /// <value>
        /// The type of the package.
        /// </value>
        string PackageType { get; }

        /// <summary>
        /// Gets the package deployment path.
        /// </summary>
        /// <value>
        /// The package deployment path.
        /// </value>
        string PackageDeploymentPath { get; }

        /// <summary>
        /// Gets the SharePoint version that is target of the package.
        /// </summary>
        /// <value>
        /// The SharePoint version.
        /// </value>
        int TargetSharePointVersion { get; }
        
        /// <summary>
        /// Used to prevent infinite loops while using nextedforeach loops in liquid templates and the visitor context.
        /// </summary>
        IEnumerable<object> Enumerated { get; set; }
    }
}
