/*
 * Warns when the Name of a ListTemplate contains a space character. Like the scope rule for list
 * templates, it only examines templates whose parent is an element manifest reference and whose
 * owning Feature has a non-null Id. The actual test is done by IsValidName.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CorrectnessGroup)
        , CheckId = "SPC015505"
        , DisplayName = "Do not define ListTemplate Name with spaces"
        , Description = "Name of ListTemplate cannot contain spaces or special characters."
        , DefaultSeverity = Severity.Warning
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Message = "Remove spaces or special characters from ListTemplate '{0}'."
        , Resolution = "The name of a ListTemplate cannot contain spaces or special characters.")]

    /// <summary>
    /// <para>此规则用检测 <see cref="ListTemplateDefinition"/> 的 Name 中是否包含空格。</para>
    /// </summary>
    public class DoNotDefineListNameWithSpaces : Rule<ListTemplateDefinition>
    {
        /// <summary>
        /// Rule对目标检测的方法。
        /// </summary>
        /// <param name="target">Rule指定检测的目标。</param>
        /// <param name="notifications">Rule检测的结果。</param>
        public override void Visit(ListTemplateDefinition target, NotificationCollection notifications)
        {
            // Templates with any other kind of parent are ignored.
            if (target.Parent is ElementManifestReference)
            {
                FeatureDefinition feature = (target.Parent as ElementManifestReference).Parent;

                // A null Feature Id ends the check early, so even a name with spaces goes
                // unreported in that case.
                if (feature.Id == null)
                {
                    return;
                }

                // A false result from IsValidName triggers one notification per template, no
                // matter how many spaces the name contains.
                if (!IsValidName(target.Name))
                {
                    string message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                    Notify(target, message, notifications, (t) => t.Name, target.GetSuppressMessageInfo());
                }
            }
        }

        // Returns false only when the name is non-empty and contains at least one space. A null or
        // empty name counts as valid. Only the space character is tested, so a name such as "a-b"
        // returns true, while "my list" returns false.
        private bool IsValidName(string name)
        {
            // The IsNullOrEmpty test comes first so that Contains is never called on a null name.
            if (!string.IsNullOrEmpty(name) && name.Contains(" ")) 
            {
                return false;
            }

            return true;
        }
    }
}
