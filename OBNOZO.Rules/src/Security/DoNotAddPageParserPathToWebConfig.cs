/*
 * Flags construction of SPWebConfigModification objects whose surrounding class also contains a
 * constant string mentioning PageParserPaths. Visit skips assemblies without a SharePoint
 * reference and collects every constructor invocation of that type. For each one it scans the
 * fixed strings of all methods in the type that declares the instruction's MethodDefinition. Each
 * constructor call with a hit produces one notification located at that call.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Security
{
    [RuleMetadata(typeof(SecurityGroup), CheckId = "SPC020210",
        DisplayName = "Do not add PageParserPaths to web.config",
        Description =
            "PageParserPaths can be used to enable inline code in ASPX pages which is not allowed.",
        DefaultSeverity = Severity.High, SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not add PageParserPaths to web.config via SPWebConfigModification in {0}'.",
        Resolution = "Do not add PageParserPaths to web.config via SPWebConfigModification to enable inline code in ASPX pages.",
        Remarks = "The rule can only check the appearance of 'SPWebConfigModification' and the string 'PageParserPaths' in the same class. This can lead to false positive results.",
         Links = new[]
                    {
                        "Inline Code: Technical Details" ,"http://msdn.microsoft.com/en-us/library/bb862025.aspx"
                    }
        )]
    public class DoNotAddPageParserPathToWebConfig : Rule<AssemblyFile>
    {
        /// <summary>
        /// Visits a target.
        /// </summary>
        /// <param name="target">The target that will be visited.</param>
        /// <param name="notifications">A notification collection that will be filled with all notifications resulting from the visit.</param>
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            if (!target.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // ToList materializes the invocations once, so the nested loops below do not re-run
            // the query.
            var ctors = target.MethodInvocationInstructions("Microsoft.SharePoint.Administration.SPWebConfigModification", ".ctor").ToList();

            foreach (var ctor in ctors)
            {
                var reported = false;
                // The whole declaring type is scanned, not just the calling method, so the string
                // may sit in any method of that type.
                foreach (var method in ctor.MethodDefinition.DeclaringType.Methods.ToList())
                {
                    foreach (var str in method.FixedStrings())
                    {
                        // The substring test is case-sensitive, and only the first hit is reported
                        // for each constructor call. For example, two constructor calls in a class
                        // holding one PageParserPaths string give two notifications, and one call
                        // with two such strings gives one.
                        if (!reported && str.Contains("PageParserPaths"))
                        {
                            reported = true;
                            var message = string.Format(this.MessageTemplate(), ctor.FormattedForMessage);
                            Notify(ctor, message, ctor.ImproveSummary(target.GetSummary(true)), notifications,
                                ctor.GetSuppressMessageInfo());
                        }
                    }
                }
            }

        }
    }
}
