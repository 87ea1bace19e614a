/*
 * Flags a Receivers element in a site-collection-scoped feature when the element leaves its Scope
 * attribute unset. The analysis calls Visit once for each ReceiverDefinitionCollection. The rule
 * reads the owning feature through ParentFeature, and when both conditions hold it files one
 * notification against the whole collection, with the feature's readable name filling the message
 * template.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{

    // The Message template has one placeholder, which Visit fills with the feature's readable
    // name; CheckId, group and DefaultSeverity classify the finding.
    [RuleMetadata(typeof(CorrectnessGroup), 
        CheckId="SPC016002",
        DisplayName = "Declare Scope for Receivers in Site Features",
        Description = "If event receivers are used within a feature with scope 'Site' the attribute 'Scope' should be specified.",
        DefaultSeverity = Severity.Moderate,
        SharePointVersion = new [] {"12", "14", "15", "16"},
        Message = "Specify attribute 'Scope' in receiver element in feature '{0}'.",
        Resolution = "The Receiver element should specify attribute 'Scope' with value 'Site' or 'Web'. See MSDN: 'When a SharePoint Feature is scoped to the site collection level, a 'Receivers' tag is potentially ambiguous. The tag can indicate either site-wide event binding or event binding for the top-level site. Note, however, that the default behavior is to scope to the site level. Therefore, when you scope a Feature to the site collection level, use the attribute named Scope to specify the intended scope. When you set this attribute to 'Site', event receivers that are defined inside a Feature that is scoped to the site collection are then bound at the site collection level. When the attribute is set to 'Web', event receivers that are defined for a Feature of a site collection are bound at the root Web site of that site collection.'. See sample below: \r\n" +
                        @"<code><Elements xmlns=""http://schemas.microsoft.com/sharepoint/""> 
   <Receivers  
      ListTemplateId=""104"" 
      <b>Scope=""Site""</b>> 
      <Receiver> 
          <Name>SimpleUpdateEvent</Name> 
          <Type>ItemUpdating</Type> 
          <SequenceNumber>10000</SequenceNumber> 
          <Assembly>SimpleUpdateEventHandler, Version=1.0.0.0, Culture=neutral, PublicKeyToken=10b23036c9b36d6d</Assembly> 
          <Class>MS.Samples.SimpleItemUpdateHandler</Class> 
          <Data></Data> 
      </Receiver> 
   </Receivers> 
</Elements></code> 
"
    )]
    public class DeclareScopeForReceiversInSiteFeatures : Rule<ReceiverDefinitionCollection>
    {
        public override void Visit(ReceiverDefinitionCollection target, NotificationCollection notifications)
        {
            FeatureDefinition parent = target.ParentFeature;

            // ScopeSpecified is tested first, so any explicit value, Site or Web, passes; only a
            // collection with no Scope attribute at all goes on to the feature check.
            if (!target.ScopeSpecified)
            {
                // Web, WebApplication and Farm features are left alone, so a Receivers element
                // without Scope inside a Web feature raises nothing.
                if (parent.Scope.Equals(FeatureScope.Site))
                {
                    string message = String.Format(this.MessageTemplate(), parent.ReadableElementName);
                    
                    // One notification covers the whole collection however many Receiver children
                    // it holds, and the collection's own suppression info travels with it.
                    Notify(target, message, notifications, target.GetSuppressMessageInfo());
                }
            }
        }
    }
}
