/*
 * Declares the Deployment rule category, which groups rules that check how a package is deployed
 * and which files it deploys.
 */
using System.ComponentModel;
using System.Reflection;
using OBNOZO.Sdk;

#pragma warning disable 1591 // This is needed because of the reflection access

namespace OBNOZO.Rules
{
    /// <summary>
    /// Rules are placed here by passing typeof(DeploymentGroup) to RuleMetadata, so renaming or
    /// moving the class means updating every rule that refers to it.
    /// </summary>
    [Obfuscation(Exclude = true)]
    [Category("Deployment")]
    [Description("The deployment process of SharePoint customizations is often a critical part. Deploying the wrong way or the wrong files can harm the SharePoint farm or make the farm inaccessible. Deployment rules check the code for these risks or potential problems.")]
    [VisitorGroupMetadata(Category = "Deployment",
    Description = "The deployment process of SharePoint customizations is often a critical part. Deploying the wrong way or the wrong files can harm the SharePoint farm or make the farm inaccessible. Deployment rules check the code for these risks or potential problems.")]
    public class DeploymentGroup : IVisitorGroup
    {

    }
}
