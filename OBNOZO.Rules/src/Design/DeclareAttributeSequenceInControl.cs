/*
 * Reports a DelegateControl element whose Sequence attribute was not declared. Only the
 * SequenceSpecified flag is consulted, never the Sequence value itself. Any declared value,
 * however large or small, therefore passes.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System;

namespace OBNOZO.Rules.Design {
    /// <summary>
    /// Check that attribute 'Sequence' in Elements Delegate Control is not empty (SPC046101).
    /// </summary>
    [RuleMetadata(typeof(DesignGroup)
        , CheckId = "SPC046101"
        , DisplayName = "Declare attribute 'Sequence' in DelegateControl."
        , Description = "Attribute 'Sequence' should be declared to specify the sequence number for the control, which determines whether the control is added to the control tree for a page. The control with the lowest sequence number is added to the tree."
        , DefaultSeverity = Severity.Warning
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Message = "Add attribute 'Sequence' to DelegateControl '{0}'."
        , Resolution = "Add attribute 'Sequence' to DelegateControl. See sample below: \r\n"
                        + "<code><Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\"> \r\n"
                        + "   <Control \r\n"
                        + "      Id=\"AdditionalPageHead\" \r\n"
                        + "      <b>Sequence=\"1000\"</b> \r\n"
                        + "      ControlAssembly=\"EcmaScriptDelegate, Version=1.0.0.0, Culture=neutral, PublicKeyToken=publickeytoken\"  \r\n"
                        + "      ControlClass=\"EcmaScriptDelegate.EcmaScriptDelegateControl\"> \r\n"
                        + "</Elements></code> \r\n"
    )]
    public class DeclareAttributeSequenceInControl : Rule<DelegateControlDefinition>
    {
        public override void Visit(DelegateControlDefinition target, NotificationCollection notifications)
        {
            // The message carries only the control's readable name, since there is no Sequence
            // value to show.
            if (!target.SequenceSpecified)
            {
                String message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                // No property selector is passed here, unlike the Id check, so the notification
                // refers to the control element as a whole.
                this.Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
