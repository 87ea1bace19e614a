/*
 * Warns about a solution whose SharePointProductVersion is anything other than exactly 15.0. It
 * raises one notification on the solution definition itself and attaches the suppression
 * information read from that target.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.XML;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.SP15Compatibility
{
    /// <summary>
    /// The metadata files this rule under SP15CompatibilityGroup with the check id SPC150102 and
    /// Warning as its default severity, and supplies the message and resolution text.
    /// </summary>
    [RuleMetadata(typeof(SP15CompatibilityGroup),
    CheckId = "SPC150102",
    DisplayName = @"Declare attribute SharePointProductVersion='15.0' in Solution",
    Description = @"The attribute 'SharePointProductVersion' with value '15.0' must be declared if files in 15 hive should be loaded. If not declared SharePoint assumes version '14.0'.",
    SharePointVersion = new[] { "12", "14", "15", "16" },
    DefaultSeverity = Severity.Warning,
    Message = @"Add attribute 'SharePointProductVersion' with value '15.0' to manifest.xml of the Solution.",
    Resolution = @"Add attribute 'SharePointProductVersion' with value '15.0' to manifest.xml. See sample below (MSDN):
<code><Solution SolutionId=""4AFC1350-F354-4439-B941-51377E845F2B"" <b>SharePointProductVersion=""15.0""</b> xmlns=""http://schemas.microsoft.com/sharepoint/"">
   <FeatureManifests>
      ... 
   </FeatureManifests>
</Solution></code>
")]
    public class DeclareSharePointVersionInSolution : Rule<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition target, NotificationCollection notifications)
        {
            // The comparison is an exact, case-sensitive string match. '14.0', '15' or a null
            // value all differ from '15.0' and raise the warning. Only the literal '15.0' passes.
            if (target.SharePointProductVersion != @"15.0")
            {
                string message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                this.Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
