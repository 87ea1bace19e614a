/*
 * Adds one inventory row per type in an assembly that derives from SPJobDefinition, listing
 * package, assembly, short type name and full type name. An assembly without such types adds
 * nothing.
 */
using System.Reflection;
using Mono.Cecil;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Inventory;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(CustomizationsGroup), CheckId = "SPI030201", DisplayName = "Timer Jobs", Description = "Provides list of all implemented custom timer jobs.", Message = "Added timer job '{0}' to inventory",
        SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class TimerJobs : OBNOZO.Sdk.Inventory.Inventory<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            var headers = new[] { "Solution", "Assembly", "Timer Name", "Full Name" };
            // Every matching type gets its own row and message, so one assembly can add several
            // rows.
            var types = assembly.TypesThatDerivesFromType("Microsoft.SharePoint.Administration.SPJobDefinition");
            foreach (var typedefinition in types)
            {
                var content = new[] { assembly.ParentPackage.PackageName, assembly.ReadableElementName, typedefinition.Name, typedefinition.FullName };
                var message = string.Format(this.MessageTemplate(), typedefinition.Name);
                Notify(assembly, headers, content, message, notifications);
            }
        }

    }
}
