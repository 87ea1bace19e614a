/*
 * Declares the Supportability rule category for farm-solution checks. The class is empty, and its
 * category name and description are read from its attributes.
 */
using System.ComponentModel;
using System.Reflection;
using OBNOZO.Sdk;

#pragma warning disable 1591 // This is needed because of the reflection access

namespace OBNOZO.Rules
{
    [Obfuscation(Exclude = true)]
    [Category("Supportability")]
    [Description("Checks if the farm solutions endanger the supportability of SharePoint.")]
    [VisitorGroupMetadata(Category = "Supportability",
    Description = "Checks if the farm solutions endanger the supportability of SharePoint.")]
    public class SupportabilityGroup : IVisitorGroup
    {

    }
}
