/*
 * Warns when a ListInstance belongs to a Feature whose scope is Farm or WebApplication. Unlike the
 * Module and ListTemplate rules, it takes the Feature directly from ParentFeature and does not
 * test the parent type first. It identifies the list in the message by its Url.
 */
using System;
using System.Linq.Expressions;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// The Message here uses {1} for the list instance, and Visit fills that placeholder with the
    /// instance's Url rather than its readable name.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup)
        , CheckId = "SPC015401"
        , DisplayName = "Do not define ListInstance in Feature with scope 'WebApplication' or 'Farm'"
        , Description = "ListInstance can only be deployed with Features of scope 'Web' or 'Site'. "
        , DefaultSeverity = Severity.Warning
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Message = "Feature '{0}' cannot deploy ListInstance '{1}'."
        , Resolution = "The Feature cannot deploy ListInstance. Change the scope of the Feature to 'Web' or 'Site' or move the ListInstance to a different Feature."
        , Links = new string[] { "Elements by Scope", "http://msdn.microsoft.com/en-us/library/ms454835.aspx" })]

    /// <summary>
    /// <para>此规则用检测 <see cref="FeatureScope.WebApplication"/> 和 <see cref="FeatureScope.Farm"/> 两种scope下创建ListInstance：这两种属性不支持
    /// 创建列表。</para>
    /// </summary>
    /// <remarks>
    /// <para><strong>Bad Practice</strong>(12501):
    /// Creates a new list (ListInstance) has a wrong scope
    /// </para>
    /// </remarks>
    public class DoNotDefineListInstanceInFeatureWithWrongScope : Rule<ListInstanceDefinition>
    {
        /// <summary>
        /// Rule对目标检测的方法。
        /// </summary>
        /// <param name="target">Rule指定检测的目标。</param>
        /// <param name="notifications">Rule检测的结果。</param>
        public override void Visit(ListInstanceDefinition target, NotificationCollection notifications)
        {
            // The Feature comes from ParentFeature directly, so this rule covers every
            // ListInstance that has a parent Feature, however it is attached.
            FeatureDefinition feature = target.ParentFeature;

            // Only Farm and WebApplication scopes are flagged. A ListInstance in a Web-scoped or
            // Site-scoped Feature passes.
            if (feature != null &&
                (feature.Scope.Equals(FeatureScope.Farm) ||
                feature.Scope.Equals(FeatureScope.WebApplication)))
            {
                // The scope is passed as a third format argument, but the template has no {2}, so
                // it is not shown in the message.
                string message = string.Format(this.MessageTemplate(), feature.ReadableElementName, target.Url, feature.Scope);
                // The selector ties the notification to the Url member, which is the same value
                // used to name the list in the message.
                Notify(target, message, notifications, (t) => t.Url, target.GetSuppressMessageInfo());
            }
        }
    }
}
