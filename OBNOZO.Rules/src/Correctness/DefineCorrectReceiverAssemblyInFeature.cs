/*
 * Checks that a feature's ReceiverAssembly text is already in the canonical form Mono.Cecil
 * produces when it parses that text as an assembly name. A notification is raised when the two
 * differ or when the text cannot be parsed at all. Features that leave the attribute out are
 * ignored. The message shows the current text and, when parsing succeeded, the rebuilt full name
 * as the expected value.
 */
namespace OBNOZO.Rules.Correctness
{
    using System;

    using Mono.Cecil;
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Rules;
    using OBNOZO.Sdk.Rules.Correctness;

    [RuleMetadata(
        typeof(CorrectnessGroup), 
        CheckId = "SPC012115",
        DisplayName = "Define ReceiverAssembly in Feature correctly",
        Description =
            "ReceiverAssembly in Feature should contain the full qualified name of the referenced assembly.", 
        SharePointVersion = new[] { "14", "15", "16" },
        DefaultSeverity = Severity.CriticalWarning,
        Message =
            "Current attribute 'ReceiverAssembly' in feature '{0}' is not a correct full qualified assembly name. "+"\r\n"+"current value: '{1}'"+"\r\n"+"expected value: '{2}'",
        Resolution =
            "Change current attribute 'ReceiverAssembly' in Feature to a correct full qualified assembly name. See sample below: " + "\r\n" +
            "<code><Feature xmlns=\"http://schemas.microsoft.com/sharepoint/\" " + "\r\n" +
            "   Id=\"39FA56C4-7A47-44F5-83CC-01B5E777F436\"  " + "\r\n" +
            "   Title=\"Feature with Receiver Callback\"  " + "\r\n" +
            "   Scope=\"Web\"  " + "\r\n" +
            "   <b>ReceiverAssembly=\"SimpleReceiver, Version=1.0.0.0, Culture=neutral, PublicKeyToken=207e2bf263eeeff6\" </b> " + "\r\n" +
            "   ReceiverClass=\"MS.Samples.SharePoint.SimpleProvisioner\" > " + "\r\n" +
            "   ... " + "\r\n" +
            "</Feature></code> " + "\r\n")]
    public class DefineCorrectReceiverAssemblyInFeature : Rule<FeatureDefinition>
    {
        #region Override Methods

        public override void Visit(FeatureDefinition target, NotificationCollection notifications)
        {
            // Features without a receiver assembly are skipped; whether a class is declared
            // alongside it is checked by DefineAllRequiredAttributesForFeatureReceiver.
            if (!string.IsNullOrEmpty(target.ReceiverAssembly))
            {
                try
                {
                    // Parse splits the text into name, version, culture and token, and FullName
                    // rebuilds them; the ordinal, case-sensitive comparison means any difference
                    // in spacing, order or casing is reported, and a short name such as
                    // SimpleReceiver gains the missing parts in FullName and so no longer matches.
                    var value = AssemblyNameReference.Parse(target.ReceiverAssembly);
                    if (value.FullName != target.ReceiverAssembly)
                    {
                        // The parsed reference is formatted through ToString, which yields its
                        // FullName, so the message shows the canonical form next to the current
                        // text.
                        var message = string.Format(this.MessageTemplate(), target.ReadableElementName, target.ReceiverAssembly, value);

                        // The lambda selects ReceiverAssembly as the attribute the notification
                        // points at, and the feature's suppression info is passed along with it.
                        this.Notify(target, message, notifications, t => t.ReceiverAssembly, target.GetSuppressMessageInfo());
                    }
                }
                catch (Exception)
                {
                    // Any exception from parsing is treated as an unparseable name, so the same
                    // message is produced with the expected value left blank.
                    var message = string.Format(this.MessageTemplate(), target.ReadableElementName, target.ReceiverAssembly, string.Empty);

                    this.Notify(target, message, notifications, t => t.ReceiverAssembly, target.GetSuppressMessageInfo());
                }
            }
        }

        #endregion
    }
}
