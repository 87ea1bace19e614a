/*
 * Empty marker type whose attributes name and describe the AppStore Compatibility category; the
 * store-policy rules point to it with typeof in their RuleMetadata attribute.
 */
using System.Reflection;

namespace OBNOZO.Rules.Apps
{
    [Obfuscation(Exclude = true)]
    [System.ComponentModel.Category("AppStore Compatibility")]
    [System.ComponentModel.Description("Rules to check for compliance with the AppStore requirements.")]
    [OBNOZO.Sdk.VisitorGroupMetadata(Category = "AppStore Compatibility", Description = "Rules to check for compliance with the AppStore requirements.")]
    public class AppStoreCompatibilityGroup : OBNOZO.Sdk.IVisitorGroup
    {
    }
}
