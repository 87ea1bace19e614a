/*
 * Warns when a Module is deployed through an element manifest whose owning Feature has Farm or
 * WebApplication scope. The Feature is reached through the Module's parent
 * ElementManifestReference. Modules with any other kind of parent are not examined at all.
 */
using System;
using System.Linq.Expressions;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CorrectnessGroup)
        , CheckId = "SPC015301"
        , DisplayName = "Do not define Module in Feature with scope 'WebApplication' or 'Farm'"
        , Description = "Module can only be deployed with Features of scope 'Web' or 'Site'. "
        , DefaultSeverity = Severity.Warning
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Message = "Feature '{0}' cannot deploy Module '{1}'."
        , Resolution = "The Feature cannot deploy Module. Change the scope of the Feature to 'Web' or 'Site' or move the Module to a different Feature."
        , Links = new string[] { "Elements by Scope", "http://msdn.microsoft.com/en-us/library/ms454835.aspx" })]
    /// <summary>
    /// 模块不能被范围为 Web Application或者Farm的功能激活.
    /// </summary>
    public class DoNotDefineModuleInFeatureWithWrongScope : Rule<ModuleDefinition>
    {   
        public override void Visit(ModuleDefinition target, NotificationCollection notifications)
        {
            // Only Modules whose parent is an element manifest reference are checked. Without this
            // type test, the cast on the next line would yield null for other parents.
            if (target.Parent is ElementManifestReference)
            {
                FeatureDefinition feature = (target.Parent as ElementManifestReference).Parent;

                // Web and Site scopes pass. Only the two wider scopes are reported.
                if (feature.Scope.Equals(FeatureScope.Farm) || 
                    feature.Scope.Equals(FeatureScope.WebApplication))
                {
                    // The message template has only {0} and {1}, so the scope passed as a third
                    // argument does not appear in the text. Unlike most rules here, the
                    // notification is tied to target.Name as a value rather than through a
                    // selector.
                    string message = string.Format(this.MessageTemplate(), feature.ReadableElementName, target.ReadableElementName, feature.Scope);
                    Notify(target, message, notifications, target.Name, target.GetSuppressMessageInfo());
                }
            }
        }
    }
}
