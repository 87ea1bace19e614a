/*
 * Checks a Feature's ReceiverAssembly attribute by parsing it with Mono.Cecil and comparing the
 * text with the full name Cecil rebuilds from the parsed parts. Any difference, including part
 * order or spacing, is reported together with the rebuilt name as the expected value.
 */
using Mono.Cecil;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System;

namespace OBNOZO.Rules.Design
{
    /// <summary>
    /// Check that ReceiverAssembly is defined as full qualified name (SPC042107).
    /// </summary>
    [RuleMetadata(typeof(DesignGroup)
        , CheckId = "SPC042107"
        , DisplayName = "Define attribute 'ReceiverAssembly' in Feature as full qualified assembly name"
        , Description = "If a Feature references an Assembly in attribute 'ReceiverAssembly' the given value should be a full qualified assembly name (e.g. 'System.Data, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b77a5c561934e089'). Although the order of the values in the assembly name is not mandatory a well-formed assembly name improves readability of the XML code."
        , DefaultSeverity = Severity.Warning
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Message = "Change attribute 'ReceiverAssembly' in Feature '{0}' to a full qualified assembly name (current value: '{1}', expected value: '{2}')."
        , Resolution = "Change attribute 'ReceiverAssembly' in a Feature to a full qualified assembly name."
    )]
    public class DefineFeatureReceiverAssemblyAsFQN : Rule<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition target, NotificationCollection notifications)
        {
            // Features without a receiver assembly have nothing to check and produce no
            // notification.
            if (string.IsNullOrEmpty(target.ReceiverAssembly)) return;
            var name = AssemblyNameReference.Parse(target.ReceiverAssembly);
            string fullName = name.FullName;
            // The comparison is ordinal and case-sensitive. A value that differs from the rebuilt
            // full name only in letter case or in spacing after commas is still reported. A bare
            // name without version, culture or key is reported against whatever full name Cecil
            // builds for it.
            if (!fullName.Equals(target.ReceiverAssembly))
            {
                String message = String.Format(this.MessageTemplate(), target.ReadableElementName, target.ReceiverAssembly, fullName);
                // The selector ties the notification to the ReceiverAssembly property of the
                // Feature.
                this.Notify(target, message, notifications, p => p.ReceiverAssembly, target.GetSuppressMessageInfo());
            }
        }
    }
}
