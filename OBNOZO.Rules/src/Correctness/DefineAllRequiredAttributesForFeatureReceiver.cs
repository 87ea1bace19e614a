/*
 * Enforces that a feature's ReceiverAssembly and ReceiverClass are declared together. At most one
 * notification is raised per feature: one for an assembly without a class, or one for a class
 * without an assembly. Both set or both empty passes silently. For example, Assembly "X" with an
 * empty Class hits the first branch, and an empty Assembly with Class "Y" hits the second. Whether
 * the assembly text is well formed is left to DefineCorrectReceiverAssemblyInFeature.
 */
namespace OBNOZO.Rules.Correctness
{
    using System;

    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Rules;
    using OBNOZO.Sdk.Rules.Correctness;

    [RuleMetadata(typeof(CorrectnessGroup), 
        CheckId = "SPC012113",
        DisplayName = "Define required attributes for Feature receiver",
        Description =
            "Attributes 'ReceiverAssembly' and 'ReceiverClass' must be defined in conjunction.", 
        SharePointVersion = new[] { "12", "14", "15", "16" },
        DefaultSeverity = Severity.Error,
        Message = "Attribute '{1}' is declared in feature '{0}' but attribute '{2}' is missing. Both attributes must be defined in conjunction.", 
        Resolution =
            "Add attributes 'ReceiverAssembly' and 'ReceiverClass' to the Feature. Both attributes must be defined in conjunction. " + "\r\n" + "if the attributes are not defined correctly the Feature may work unexpectedly. " + "\r\n" + "See sample below: " + "\r\n" +
            "<code><Feature xmlns=\"http://schemas.microsoft.com/sharepoint/\" " + "\r\n" +
            "   Id=\"39FA56C4-7A47-44F5-83CC-01B5E777F436\"  " + "\r\n" +
            "   Title=\"Feature with Receiver Callback\"  " + "\r\n" +
            "   Scope=\"Web\"  " + "\r\n" +
            "   <b>ReceiverAssembly=\"SimpleReceiver, Version=1.0.0.0, Culture=neutral, PublicKeyToken=207e2bf263eeeff6\"  " + "\r\n" +
            "   ReceiverClass=\"MS.Samples.SharePoint.SimpleProvisioner\"</b> > " + "\r\n" +
            "   ... " + "\r\n" +
            "</Feature></code>")]
    public class DefineAllRequiredAttributesForFeatureReceiver : Rule<FeatureDefinition>
    {
        #region Override Methods

        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // ReceiverAssembly defined but not ReceiverClass?
            if (!string.IsNullOrEmpty(feature.ReceiverAssembly))
            {
                // Only reached when ReceiverAssembly has a value; an empty ReceiverClass here
                // means the receiver is incomplete.
                if (string.IsNullOrEmpty(feature.ReceiverClass))
                {
                    // Arguments are ordered as feature name, the attribute that is present and the
                    // attribute that is missing, matching the template's '{0}', '{1}' and '{2}'.
                    var message = string.Format(
                        this.MessageTemplate(), feature.ReadableElementName, "ReceiverAssembly", "ReceiverClass");
                    this.Notify(
                        feature, message, notifications, f => f.ReceiverAssembly, feature.GetSuppressMessageInfo());
                    // The early return only skips the second check, which could not match anyway
                    // because ReceiverAssembly is non-empty in this branch.
                    return;
                }
            }

            // ReceiverClass defined but not ReceiverAssembly
            if (string.IsNullOrEmpty(feature.ReceiverAssembly) && !string.IsNullOrEmpty(feature.ReceiverClass))
            {
                // Mirror case with the attribute names swapped; the notification points at
                // ReceiverClass because that is the attribute actually present.
                var message = string.Format(
                    this.MessageTemplate(), feature.ReadableElementName, "ReceiverClass", "ReceiverAssembly");
                this.Notify(
                    feature, message, notifications, f => f.ReceiverClass, feature.GetSuppressMessageInfo());
            }
        }

        #endregion
    }
}
