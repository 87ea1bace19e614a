/*
 * Reports each of the three required ListTemplate attributes that is missing, with one
 * notification per missing attribute, so a template that lacks all three produces three
 * notifications. BaseType is judged by its Specified flag, and DisplayName and Name are judged
 * missing when they are null or empty. Each notification fills the shared message template with
 * the attribute name and the template's readable element name.
 */
using System;
using System.Linq.Expressions;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Rules.Correctness
{
    // The Message in this metadata has two placeholders: {0} takes the attribute name and {1}
    // takes the element's readable name, and Visit passes them in that order. The Resolution text
    // is shown to users and includes a sample element with the required attributes in bold.
    [RuleMetadata(typeof(CorrectnessGroup)
        , CheckId = "SPC015502"
        , DisplayName = "Declare required attributes in ListTemplate"
        , Description = "Required attributes BaseType, DisplayName and Name must be declared in ListTemplate."
        , DefaultSeverity = Severity.Error
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Message = "Add missing attribute '{0}' to ListTemplate '{1}'."
        , Resolution = "Add required attributes BaseType, DisplayName and Name to ListTemplate. See sample below: \r\n"
                        + "<code><Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\"> \r\n"
                        + "   <ListTemplate  \r\n"
                        + "      Type=\"104\"  \r\n"
                        + "<b>      Name=\"announce\"  \r\n"
                        + "      DisplayName=\"Announcements\" \r\n" 
                        + "      BaseType=\"0\"  \r\n"
                        + "</b>      OnQuickLaunch=\"TRUE\"  \r\n" 
                        + "      SecurityBits=\"11\"  \r\n" 
                        + "      Description=\"Create an announcements list when you want a place to share news, status, and other short bits of information.\"  \r\n" 
                        + "      Image=\"/_layouts/images/itann.gif\"> \r\n"
                        + "   </ListTemplate> \r\n"
                        + "</Elements></code> \r\n")]

    /// <summary>
    /// <para>此规则用来确保在 <see cref="ListTemplateDefinition"/> 中包含了三个必须属性：<see cref="ListTemplateDefinition.BaseType"/> , <see cref="ListTemplateDefinition.DisplayName"/> , <see cref="ListTemplateDefinition.Name"/>。</para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// <strong>Bad Practice</strong>(13534): 
    /// The ListTemplate does not declare attribute DisplayName.
    /// </para>
    /// </remarks>
    public class DeclareRequiredAttributesInListTemplate : Rule<ListTemplateDefinition>
    {
        public override void Visit(ListTemplateDefinition target, NotificationCollection notifications)
        {
            // Only the Specified flag decides this case, and the value of BaseType is never read,
            // so any declared value passes.
            if (!target.BaseTypeSpecified)
            {
                string message = string.Format(this.MessageTemplate(), "BaseType", target.ReadableElementName);
                // The selector points the notification at the template's Name member, even though
                // the attribute being reported is BaseType.
                Notify(target, message, notifications, (f) => f.Name, target.GetSuppressMessageInfo());
            }

            // An empty DisplayName string is treated the same as an absent one.
            if (string.IsNullOrEmpty(target.DisplayName))
            {
                string message = string.Format(this.MessageTemplate(), "DisplayName", target.ReadableElementName);
                Notify(target, message, notifications, (f) => f.Name, target.GetSuppressMessageInfo());
            }

            // The three checks are independent and none of them returns early, so every missing
            // attribute is reported and not just the first one.
            if (string.IsNullOrEmpty(target.Name))
            {
                string message = string.Format(this.MessageTemplate(), "Name", target.ReadableElementName);
                // Unlike the two calls above, this call passes no member selector, so it uses the
                // Notify overload that takes only the target, message, collection and suppression
                // info.
                Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
