/*
 * Declares the Resources category, used for listing resource keys across locales. The class has no
 * members. It only carries the category name and description, repeated word for word in the
 * ComponentModel attributes and in VisitorGroupMetadata.
 */
using System.Reflection;
using System.ComponentModel;
using OBNOZO.Sdk;

namespace OBNOZO.Inventory
{
    [Obfuscation(Exclude = true)]
    [Category("Resources")]
    [Description("Provides a detailed list of all defined resource keys in all found locales. It helps to identify missing translations, wrong translations or missing keys for a specific locale (e.g. 'de-de').")]
    [VisitorGroupMetadata(Category = "Resources", Description = "Provides a detailed list of all defined resource keys in all found locales. It helps to identify missing translations, wrong translations or missing keys for a specific locale (e.g. 'de-de').")]
    public class ResourcesGroup : IVisitorGroup
    {
    }
}
