/*
 * Reports every type in an assembly that implements System.Web.IHttpModule, one row per type,
 * without checking whether configuration registers it. Rows carry the solution package, the
 * assembly and the type's full name, and all of them are attached to the assembly element.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using Mono.Cecil;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(CustomizationsGroup), CheckId = "SPI030202", DisplayName = "Http Modules", Description = "Provides list of all implemented HTTP modules, not matter if they are registered in web.config or not because this cannot be checked automatically.", Message = "Added HTTP Module '{0}' to inventory", SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class HttpModules : Inventory<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            string[] columns = { "Solution", "Assembly", "Class" };


            foreach (var type in assembly.TypesThatImplementInterface("System.Web.IHttpModule"))
            {
                // Values line up by index with the three columns. The row keeps the
                // namespace-qualified name, while the message fills {0} with the short type name.
                string[] values = { assembly.ParentPackage.PackageName, 
                                    assembly.ReadableElementName, 
                                    type.FullName };

                string message = string.Format(this.MessageTemplate(), type.Name);

                Notify(assembly, columns, values, message, notifications);
            }
        }
    }
}
