/*
 * Warns when a ContentTypeBinding belongs to a Feature whose scope is Farm or WebApplication. Like
 * the ListInstance rule, it takes the Feature from ParentFeature directly without testing the
 * parent type. The notification is tied to the binding's ContentTypeId.
 */
using System;
using System.Linq.Expressions;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CorrectnessGroup)
        , CheckId = "SPC015601"
        , DisplayName = "Do not define ContentTypeBinding in Feature with scope 'WebApplication' or 'Farm'"
        , Description = "ContentTypeBinding can only be deployed with Features of scope 'Web' or 'Site'. "
        , DefaultSeverity = Severity.Warning
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Message = "Feature '{0}' cannot deploy ContentTypeBinding '{1}'."
        , Resolution = "The Feature cannot deploy ContentTypeBinding. Change the scope of the Feature to 'Web' or 'Site' or move the ContentTypeBinding to a different Feature."
        , Links = new string[] { "Elements by Scope", "http://msdn.microsoft.com/en-us/library/ms454835.aspx" })]

    /// <summary>
    /// <para>此规则用检测 <see cref="FeatureScope.WebApplication"/> 和 <see cref="FeatureScope.Farm"/> 两种scope下创建ContentTypeBinding：这两种属性不支持
    /// 绑定内容类型。</para>
    /// </summary>
    /// <remarks>
    /// <para><strong>Bad Practice</strong>(12501):
    /// Binds a content type (ContentTypeBinding) in a Feature with a wrong scope
    /// </para>
    /// </remarks>
    public class DoNotDefineContentTypeBindingInFeatureWithWrongScope : Rule<ContentTypeBindingDefinition>
    {
        /// <summary>
        /// Rule对目标检测的方法。
        /// </summary>
        /// <param name="target">Rule指定检测的目标。</param>
        /// <param name="notifications">Rule检测的结果。</param>
        public override void Visit(ContentTypeBindingDefinition target, NotificationCollection notifications)
        {
            // ParentFeature is used as it stands. Unlike the ListTemplate rules, there is no
            // parent-type test or Id check before the scope is read.
            FeatureDefinition feature = target.ParentFeature;

            // A binding in a Web-scoped or Site-scoped Feature passes. Only the Farm and
            // WebApplication scopes are reported.
            if (feature.Scope.Equals(FeatureScope.Farm) ||
                feature.Scope.Equals(FeatureScope.WebApplication))
            {
                // The Feature's readable name fills {0} and the binding's readable name fills {1}.
                // The scope is an extra argument that the template does not display.
                string message = string.Format(this.MessageTemplate(), feature.ReadableElementName, target.ReadableElementName, feature.Scope);
                // The selector ties the notification to ContentTypeId, which is the member that
                // identifies which content type the binding refers to.
                Notify(target, message, notifications, (t) => t.ContentTypeId, target.GetSuppressMessageInfo());
            }
        }
    }
}
