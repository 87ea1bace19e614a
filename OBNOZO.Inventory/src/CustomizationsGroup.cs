/*
 * Declares the Customizations category. The empty class only carries its name and description in
 * both the ComponentModel and VisitorGroupMetadata attributes.
 */
using System.Reflection;
using System.ComponentModel;
using OBNOZO.Sdk;

namespace OBNOZO.Inventory
{
    [Obfuscation(Exclude = true)]
    [Category("Customizations")]
    [Description("Customizations contained in an application.")]
    [VisitorGroupMetadata(Category = "Customizations", Description = "Customizations contained in an application.")]
    public class CustomizationsGroup : IVisitorGroup
    {
    }
}
