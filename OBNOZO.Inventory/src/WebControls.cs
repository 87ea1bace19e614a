/*
 * Lists the concrete classes in an assembly that derive from System.Web.UI.WebControls.WebControl,
 * one row per class. Each row gives the solution package, the assembly, the short name, the direct
 * base class and the full name.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using Mono.Cecil;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(CustomizationsGroup), CheckId = "SPI030204", DisplayName = "Web Controls", Description = "Provides a list of all implemented custom web controls.", Message = "Added web control '{0}' to inventory", SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class WebControls : Inventory<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            string[] columns = { "Solution", "Assembly", "Custom Control", "Base Class", "Full Name"};

            foreach (var type in assembly.TypesThatDerivesFromType("System.Web.UI.WebControls.WebControl"))
            {
                // Abstract types are skipped because they cannot be instantiated, so only classes
                // that can actually be created as controls are listed.
                if (!type.IsAbstract)
                {
                    // The Base Class cell holds the immediate parent's full name, or "-" when the
                    // type has no BaseType.
                    string[] values = { assembly.ParentPackage.PackageName, 
                                        assembly.ReadableElementName, 
                                        type.Name, 
                                        (type.BaseType == null) ? "-" : type.BaseType.FullName,
                                        type.FullName };

                    string message = string.Format(this.MessageTemplate(), type.Name);

                    Notify(assembly, columns, values, message, notifications);
                }
            }
        }
    }
}
