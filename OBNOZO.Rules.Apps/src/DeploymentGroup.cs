/*
 * Empty marker type carrying the Deployment category's name and description. The element-manifest
 * rules reference it with typeof in RuleMetadata so their findings are grouped under it; the
 * description is repeated in two attributes, so edit both together.
 */
using System.Reflection;

namespace OBNOZO.Rules.Apps
{
    [Obfuscation(Exclude = true)]
    [System.ComponentModel.Category("Deployment")]
    [System.ComponentModel.Description("The deployment process of SharePoint customizations is often a critical part. Deploying the wrong way or the wrong files can harm the SharePoint farm or make the farm inaccessible. Deployment rules check the code for these risks or potential problems.")]
    [OBNOZO.Sdk.VisitorGroupMetadata(Category = "Deployment", Description = "The deployment process of SharePoint customizations is often a critical part. Deploying the wrong way or the wrong files can harm the SharePoint farm or make the farm inaccessible. Deployment rules check the code for these risks or potential problems.")]
    public class DeploymentGroup : OBNOZO.Sdk.IVisitorGroup
    {
    }
}
