/*
 * Reports types whose direct base type RuleResources lists as deprecated in 2010, in assemblies
 * that reference SharePoint. Only the immediate BaseType is tested. If A derives from a custom B
 * that derives from a deprecated type, only B is reported, and only when B is defined here.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using Mono.Cecil;
using System.Linq;

namespace OBNOZO.Rules.SP14Compatibility
{
	/// <summary>
	/// Checks if types are inherited, which were deprecated or moved to another namespace in SharePoint 14.
	/// </summary>
	[RuleMetadata(typeof(SP14CompatibilityGroup),
                  CheckId = "SPC140204",
                  DisplayName = "Do not inherit from deprecated type",
                  Description = "Assembly should not inherit from deprecated type.",
                  DefaultSeverity = Severity.Warning,
                  SharePointVersion = new[] { "12", "14", "15", "16" },
				  Resolution = "Remove classes which inherit from deprecated types or use the replacement if possible.",
                  Message = "Do not inhertid type '{2}' from deprecated type '{1}'. {3}")]
	public class DoNotInheritFromSP2010DeprecatedTypes : Rule<AssemblyFile>
	{
		public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
		{
            if (!assembly.AssemblyReferencesSharePointAssembly())
                return;

			foreach (var currentType in assembly.AllTypeDefinitions())
			{
				string sp2012alternative = "";
				// BaseType is the single direct base from Cecil. One notification is possible per
				// type.
				if (RuleResources.IsTypeDeprecatedIn2010(currentType.BaseType, out sp2012alternative))
				{
					// The arguments are assembly, base type, derived type and alternative. The
					// template uses indexes 1 to 3.
					var message = string.Format(this.MessageTemplate(), assembly.ReadableElementName,
                                                currentType.BaseType.FullName, currentType.FullName, sp2012alternative);
					
                    // The notification is anchored on the derived type, so its suppression info
                    // decides whether the hit is silenced.
                    Notify(assembly, message,
                        currentType.ImproveSummary(assembly.GetSummary()), notifications, currentType.GetSuppressMessageInfo());
				}
			}
		}
	}
}
