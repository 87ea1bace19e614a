/*
 * Warns when a ListTemplate is deployed by a Farm-scoped or WebApplication-scoped Feature. The
 * Feature is reached through the template's parent ElementManifestReference. Templates with other
 * parents are ignored, and so are templates whose Feature has a null Id. The same parent walk and
 * null-Id guard also appear in the rule for ListTemplate names with spaces.
 */
using System;
using System.Linq.Expressions;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CorrectnessGroup)
        , CheckId = "SPC015501"
        , DisplayName = "Do not define ListTemplate in Feature with scope 'WebApplication' or 'Farm'"
        , Description = "ListTemplate can only be deployed with Features of scope 'Web' or 'Site'. "
        , DefaultSeverity = Severity.Warning
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Message = "Feature '{0}' cannot deploy ListTemplate '{1}'."
        , Resolution = "The Feature cannot deploy ListTemplate. Change the scope of the Feature to 'Web' or 'Site' or move the ListTemplate to a different Feature."
        , Links = new string[] { "Elements by Scope", "http://msdn.microsoft.com/en-us/library/ms454835.aspx" })]

    /// <summary>
    /// <para>此规则用检测 <see cref="FeatureScope.WebApplication"/> 和 <see cref="FeatureScope.Farm"/> 两种scope下创建ListTemplate：这两种属性不支持
    /// 创建列表模板。</para>
    /// </summary>
    /// <remarks>
    /// <para><strong>Bad Practice</strong>(12501):
    /// Creates a new list template (ListTemplate) has a wrong scope
    /// </para>
    /// </remarks>
    public class DoNotDefineListTemplateInFeatureWithWrongScope : Rule<ListTemplateDefinition>
    {
        /// <summary>
        /// Rule对目标检测的方法。
        /// </summary>
        /// <param name="target">Rule指定检测的目标。</param>
        /// <param name="notifications">Rule检测的结果。</param>
        public override void Visit(ListTemplateDefinition target, NotificationCollection notifications)
        {
            // The type test guards the cast below. A ListTemplate whose parent is not an element
            // manifest reference is not checked by this rule.
            if (target.Parent is ElementManifestReference)
            {
                FeatureDefinition feature = (target.Parent as ElementManifestReference).Parent;

                // A Feature whose Id is null is skipped before its scope is read, so templates
                // under such a Feature are never reported.
                if (feature.Id == null)
                {
                    return;
                }

                // For example, a template under a Feature with WebApplication scope is reported,
                // while the same template under a Site-scoped Feature passes.
                if (feature.Scope.Equals(FeatureScope.Farm) ||
                    feature.Scope.Equals(FeatureScope.WebApplication))
                {
                    string message = string.Format(this.MessageTemplate(), feature.ReadableElementName, target.ReadableElementName, feature.Scope);
                    // The notification points at the template's Name member. The scope argument
                    // has no placeholder in the message template, so it does not appear in the
                    // text.
                    Notify(target, message, notifications, (t) => t.Name, target.GetSuppressMessageInfo());
                }
            }
        }
    }
}
