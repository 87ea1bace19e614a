/*
 * Reports a ListInstance that looks like an external list but does not declare TemplateType 600
 * together with the FeatureId given in the rule's message. A list counts as external only when its
 * DataSource is a list data source that has both a LobSystemInstance property and an
 * EntityNamespace property. The check applies only to SharePoint versions 14, 15 and 16, and it is
 * registered under DesignGroup even though its namespace is the correctness one.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// SharePointVersion leaves out "12", unlike the other rules here, so this rule is limited to
    /// the three later versions. The Remarks text describes the same detection that Visit carries
    /// out.
    /// </summary>
    [RuleMetadata(typeof(DesignGroup),
                  CheckId = "SPC045401",
                DisplayName = "Declare 'TemplateType' and 'FeatureId' for external ListInstance",
                Description = "If the ListInstance seems to be used for an external list, the correct TemplateType (600) should be used.",
                DefaultSeverity = Severity.Info,
                SharePointVersion = new string[] { "14", "15", "16" },
                Message = "Add attribute 'TemplateType=600' and 'FeatureId=00bfea71-9549-43f8-b978-e47e54a10600' to ListInstance '{0}'.",
                Resolution = "Add corrent values for attributes TemplateType and FeatureId to ListInstance.",
                Remarks = "The rule checks for appearance of property 'LobSystemInstance' and 'EntityNamespace' in the DataSource childs of the ListInstance. If they are found it is assumed that the ListInstance should instantiate an external list.")]
    /// <summary>
    /// This rule specifies that a ListInstance with external list as DataSource must have atribute TemplateType=600 and FeatureId="00bfea71-9549-43f8-b978-e47e54a10600" in the declaration.
    /// </summary>
    /// <remarks>
    /// <para>
    /// <strong>Bad Practice</strong>(13701)
    /// </para>
    /// <para>
    /// <strong>Code Sample</strong>(13701)
    /// </para>
    /// </remarks>
    public class DeclareTemplateTypeForExternalList : Rule<ListInstanceDefinition>
    {
        public override void Visit(ListInstanceDefinition target, NotificationCollection notifications)
        {
            // if the ListInstance has no DataSource, return
            if (target.Item == null)
            {
                // A ListInstance without a DataSource item cannot be external by this rule's test,
                // so it is skipped.
                return;
            }
            // if the ListInstance does not have list as DataSource, return
            else if (!(target.Item is ListDataSourceDefinition))
            {
                // Only a ListDataSourceDefinition can carry the properties tested below, so any
                // other item type is skipped.
                return;
            }
            // The as-cast cannot yield null here because the type test above has already passed.
            ListDataSourceDefinition listDS = target.Item as ListDataSourceDefinition;
            // if the attribute does not have children named "LobSystemInstance" or "EntityNamespace" it is not for external list, return
            if(!listDS.Items.Enum().Any(prop => prop.Name == "LobSystemInstance")
               || !listDS.Items.Enum().Any(prop => prop.Name == "EntityNamespace"))
            {
                // Both property names must be present. If only one of LobSystemInstance and
                // EntityNamespace appears, the list is not treated as external and nothing is
                // reported.
                return;
            }
            // if TemplateType is not 600 or FeatureId is not corret, notify
            if (target.TemplateType != 600 || 
                string.IsNullOrEmpty(target.FeatureId) ||
                !target.FeatureId.Equals("00bfea71-9549-43f8-b978-e47e54a10600", StringComparison.InvariantCultureIgnoreCase))
            {
                // One notification covers both attributes, whether TemplateType is wrong,
                // FeatureId is wrong, or both. The FeatureId comparison ignores case, so an
                // upper-case form of the same value passes, while a null or empty FeatureId is
                // reported.
                string message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                // The selector ties the notification to the list's Title, while the message itself
                // names the list by its readable element name.
                this.Notify(target, message, notifications, f => f.Title, target.GetSuppressMessageInfo());
            }
        }
    }
}
