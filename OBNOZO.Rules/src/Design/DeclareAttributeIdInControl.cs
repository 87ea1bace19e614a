/*
 * Checks each DelegateControl element for an Id attribute and reports the control when the value
 * is null or empty. A control with any non-empty Id passes, whatever that Id is.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System;

namespace OBNOZO.Rules.Design {
    /// <summary>
    /// Check that attribute 'Id' in Elements Control is not empty (SPC046102).
    /// </summary>
    [RuleMetadata(typeof(DesignGroup)
        , CheckId = "SPC046102"
        , DisplayName = "Declare attribute 'Id' in DelegateControl."
        , Description = "Attribute 'Id' should be declared. Otherwise the delegate control will never be added to a control container."
        , DefaultSeverity = Severity.Warning
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Message = "Add attribute 'Id' to DelegateControl '{0}'."
        , Resolution = "Add attribute 'Id' to DelegateControl. See sample below: \r\n"
                        + "<code><Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\"> \r\n"
                        + "   <Control \r\n"
                        + "      <b>Id=\"AdditionalPageHead\"</b> \r\n"
                        + "      Sequence=\"1000\" \r\n"
                        + "      ControlAssembly=\"EcmaScriptDelegate, Version=1.0.0.0, Culture=neutral, PublicKeyToken=publickeytoken\"  \r\n"
                        + "      ControlClass=\"EcmaScriptDelegate.EcmaScriptDelegateControl\"> \r\n"
                        + "</Elements></code> \r\n"
    )]
    public class DeclareAttributeIdInControl : Rule<DelegateControlDefinition>
    {
        public override void Visit(DelegateControlDefinition target, NotificationCollection notifications)
        {
            // Null and empty string are both treated as missing. A whitespace-only Id is not
            // caught, because IsNullOrEmpty does not trim.
            if (string.IsNullOrEmpty(target.Id))
            {
                String message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                // Unlike the Sequence check, this Notify call also receives a selector for the Id
                // property, tying the notification to that attribute.
                this.Notify(target, message, notifications, p => p.Id, target.GetSuppressMessageInfo());
            }
        }
    }
}
