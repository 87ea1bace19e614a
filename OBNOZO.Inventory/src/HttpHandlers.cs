/*
 * Reports every type in an assembly that implements System.Web.IHttpHandler, one row per type,
 * whether or not any configuration registers it. Each row names the solution package, the assembly
 * and the type's full name, and every row is attached to the assembly element.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using Mono.Cecil;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(CustomizationsGroup), CheckId = "SPI030203", DisplayName = "Http Handlers", Description = "Provides list of all implemented HTTP handlers, not matter if they are registered in web.config or not because this cannot be checked automatically.", Message = "Added HTTP Handler '{0}' to inventory", SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class HttpHandlers : Inventory<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            string[] columns = { "Solution", "Assembly", "Class" };

            foreach (var type in assembly.TypesThatImplementInterface("System.Web.IHttpHandler"))
            {
                // The Class column holds the namespace-qualified FullName, while the message below
                // fills the template's {0} with the short Name.
                string[] values = { assembly.ParentPackage.PackageName,
                                    assembly.ReadableElementName, 
                                    type.FullName };


                string message = string.Format(this.MessageTemplate(), type.Name);

                Notify(assembly, columns, values, message, notifications);
            }
        }
    }
}
