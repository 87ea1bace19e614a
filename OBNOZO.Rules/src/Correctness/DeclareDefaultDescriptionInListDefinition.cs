/*
 * Flags list definitions whose schema leaves out a default description. The rule framework calls
 * Visit once per ListDefinition, and the rule adds at most one notification per definition. That
 * notification is formatted from the Message template with the definition's readable name.
 */
using System;
using System.Collections.Generic;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// SPC017510: Add DefaultDescription to MetaData in ListTemplate
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC017510",
        DisplayName = "Declare element 'DefaultDescription' in schema of ListTemplate",
        Description = "The element 'DefaultDescription' must be declared in the schema.xml of a ListTemplate.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Declare element 'DefaultDescription' in schema of ListTemplate '{0}'.",
        Resolution = @"Add element 'DefaultDescription' to the element 'MetaData' in the schema.xml of the ListTemplate. 
 MSDN:
A DefaultDescription element specifies the description that is displayed for the list definition in the UI. 
This element is overridden by the Description attribute of the List element that corresponds to the current list definition that is specified within a configuration in Onet.xml. 
Important: A value for this element must be specified in custom list definitions. 
 See sample below: 
<code><List xmlns:ows=""Microsoft SharePoint"" Title=""Tasks"" > 
   <MetaData> 
      <ContentTypes> 
      ... 
      </ContentTypes> 
      <Fields> 
      ... 
      </Fields> 
      <Views> 
      ... 
      </Views> 
<b>      <DefaultDescription>$Resources:core,camlidT13;</DefaultDescription> 
</b>   </MetaData> 
</List> 
</code>",
        Links = new[] { "DefaultDescription Element",
        "http://msdn.microsoft.com/en-us/library/ms427533.aspx" })]
    public class DeclareDefaultDescriptionInListDefinition : Rule<ListDefinition>
    {
        public override void Visit(ListDefinition target, NotificationCollection notifications)
        {

            // MetaData is checked for null first, so a schema with no MetaData element is reported
            // rather than throwing. A missing and an empty DefaultDescription both count as
            // undeclared, while a value of only spaces passes because IsNullOrEmpty does not trim.
            if (target.MetaData == null || String.IsNullOrEmpty(target.MetaData.DefaultDescription))
            {
                var message = String.Format(this.MessageTemplate(), target.ReadableElementName);
                // The target's suppress-message info goes along with the notification, as it does
                // in every rule here.
                Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }

        }

    }
}
