/*
 * Declares the Customization rule category, whose description tells users to disable these rules
 * when they do not fit the target farm.
 */
using System.ComponentModel;
using System.Reflection;
using OBNOZO.Sdk;

#pragma warning disable 1591 // This is needed because of the reflection access

namespace OBNOZO.Rules
{
    /// <summary>
    /// Category and description are given twice, once through System.ComponentModel attributes and
    /// once through VisitorGroupMetadata. These are separate literals, so editing one leaves the
    /// other unchanged.
    /// </summary>
    [Obfuscation(Exclude = true)]
    [Category("Customization")]
    [Description("Rules which check violations against SharePoint customization guidelines. Note: For customization rules it depends on the specific practices and guidelines of the target farm if the rules are valid or not. Disable the rule if it does not apply in your case.")]
    [VisitorGroupMetadata(Category = "Customization ",
    Description = "Rules which check violations against SharePoint customization guidelines. Note: For customization rules it depends on the specific practices and guidelines of the target farm if the rules are valid or not. Disable the rule if it does not apply in your case.")]
    public class CustomizationPolicyGroup : IVisitorGroup
    {

    }
}
