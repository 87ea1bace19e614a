/*
 * Scans a whole solution for user control files deployed under the control templates folder and
 * reports each as a row of package name, file name and location. Template files and root files are
 * checked in two separate passes with different path prefixes, and every match gets its own row
 * and message.
 */
using System.Linq;

using OBNOZO.Inventory.Groups;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(CustomizationsGroup),
       CheckId = "SPI030103",
       DisplayName = "Custom Controls",
       Description = "Provides a list of all deployed custom controls (.ascx files which are deployed to folder CONTROLTEMPLATES).",
       Message = "Added custom control file '{0}' to inventory",
       SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class CustomControls : Sdk.Inventory.Inventory<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            string[] columns = new[] { "Solution", "Custom control", "Location" };

            // Both tests ignore case, so "ControlTemplates\Menu.ASCX" matches while
            // "CONTROLTEMPLATES\Menu.ascx.resx" does not; Location must be non-null or StartsWith
            // throws.
            foreach (TemplateFileReference templateFile in solution.TemplateFiles.Enum().Where(templateFile => templateFile.Location.StartsWith("CONTROLTEMPLATES\\", System.StringComparison.InvariantCultureIgnoreCase)).Where(templateFile => templateFile.Location.EndsWith(".ascx", System.StringComparison.InvariantCultureIgnoreCase)))
            {
                string[] values = new[] { templateFile.ParentPackage.PackageName, templateFile.ReadableElementName, templateFile.Location };
                var message = string.Format(this.MessageTemplate(), templateFile.ReadableElementName);

                Notify(templateFile, columns, values, message, notifications);
            }

            // Root file locations carry the extra TEMPLATE\ segment, so
            // "TEMPLATE\CONTROLTEMPLATES\Menu.ascx" matches here; these rows follow all
            // template-file rows.
            foreach (RootFileReference rootFile in solution.RootFiles.Enum().Where(rootFile => rootFile.Location.StartsWith("TEMPLATE\\CONTROLTEMPLATES\\", System.StringComparison.InvariantCultureIgnoreCase)).Where(templateFile => templateFile.Location.EndsWith(".ascx", System.StringComparison.InvariantCultureIgnoreCase)))
            {
                string[] values = new[] { rootFile.ParentPackage.PackageName, rootFile.ReadableElementName, rootFile.Location };
                var message = string.Format(this.MessageTemplate(), rootFile.ReadableElementName);

                Notify(rootFile, columns, values, message, notifications);
            }
        }
    }
}
