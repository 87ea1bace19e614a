/*
 * Checks that a delegate control names both its control class and its assembly, or neither. Visit
 * compares the two attributes, and when exactly one is empty it passes the missing attribute's
 * name to AddNotification, which formats the message and records it.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{

    [RuleMetadata(typeof(CorrectnessGroup), 
        CheckId="SPC016101",
        DisplayName = "Define ControlAssembly and ControlClass in DelegateControl",
        Description = "When implementing a server control (DelegateControl), use both the ControlAssembly and ControlClass attributes.",
        DefaultSeverity = Severity.Low,
        SharePointVersion = new [] {"12", "14", "15", "16"},
        Message = "Add attribute '{1}' to DelegateControl '{0}'.",
        Resolution = "Define the both attributes ControlAssembly and ControlClass in conjunction. See sample below: \r\n" +
                         @"<code><Elements xmlns=""http://schemas.microsoft.com/sharepoint/""> 
   <Control  
      Id=""AdditionalPageHead""  
      Sequence=""1000"" 
      ControlAssembly=""EcmaScriptDelegate, Version=1.0.0.0, Culture=neutral, PublicKeyToken=publickeytoken""  
      ControlClass=""EcmaScriptDelegate.EcmaScriptDelegateControl""> 
</Elements></code> 
")]
    public class DefineControlAssemblyAndClass : Rule<DelegateControlDefinition>
    {
        public override void Visit(DelegateControlDefinition target, NotificationCollection notifications)
        {
            // Null and empty strings count alike. If both are empty or both are filled, nothing is
            // raised. ControlClass set with ControlAssembly empty reports "ControlAssembly", and
            // the reverse case below reports "ControlClass". The two conditions exclude each
            // other, so at most one notification results.
            if (!String.IsNullOrEmpty(target.ControlClass) && String.IsNullOrEmpty(target.ControlAssembly))
            {
                AddNotification(target, "ControlAssembly", notifications);
            }

            if (String.IsNullOrEmpty(target.ControlClass) && !String.IsNullOrEmpty(target.ControlAssembly))
            {
                AddNotification(target, "ControlClass", notifications);
            }
        }

        // Fills the template's {0} with the control's readable name and {1} with the attribute
        // name, giving for example "Add attribute 'ControlClass' to DelegateControl 'X'.", then
        // notifies against the whole control element.
        private void AddNotification(DelegateControlDefinition target, string attribute, NotificationCollection notifications)
        {
            string message = String.Format(this.MessageTemplate(), target.ReadableElementName, attribute);

            Notify(target, message, notifications, target.GetSuppressMessageInfo());
        }
    }
}
