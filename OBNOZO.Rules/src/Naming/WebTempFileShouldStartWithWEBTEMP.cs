/*
 * Warns when a webtemp file's name, taken from the last segment of its location, does not begin
 * with 'WEBTEMP' in any letter case. The notification is raised against that file.
 */
using System;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;
using System.Diagnostics.CodeAnalysis;
using OBNOZO.Sdk;

namespace OBNOZO.Rules.Naming
{
    /// <summary>
    /// Checks whether a webtemp file inside a site definition package
    /// starts with the allowed content.
    /// </summary>
    [RuleMetadata(typeof(NamingGroup), CheckId = "SPC080801"
        , DisplayName = "WebTemplate file in site definitions should start with 'WEBTEMP'"
        , Description = "The name of the WebTemplate files should start with 'WEBTEMP'."
        , DefaultSeverity = Severity.Warning
        , Message = "Webtemp file '{0}' should start with 'WEBTEMP'.", Resolution = "Rename the webtemp file and add 'WEBTEMP' at the beginning."
        , SharePointVersion = new[] { "12", "14", "15", "16" }
        )]
    public class WebTempFileShouldStartWithWEBTEMP : Rule<WebTempFileDefinition>
    {
        #region IVisitor Members

        public override void Visit(WebTempFileDefinition webTempFileDefinition, NotificationCollection notifications)
        {
            // GetFileName drops the folder part, so 'XML\webtempabc.xml' yields 'webtempabc.xml'
            // and only that name is tested.
            var actualFileName = System.IO.Path.GetFileName(webTempFileDefinition.Location);
            // The invariant, case-insensitive comparison accepts 'webtemp', 'WebTemp' and
            // 'WEBTEMP' alike.
            if (!actualFileName.StartsWith("WEBTEMP", StringComparison.InvariantCultureIgnoreCase))
            {
                // Besides the file name, the summary name of the parent's location is passed as a
                // further format argument.
                var message = string.Format(this.MessageTemplate(), actualFileName
                    , webTempFileDefinition.Parent.GetSummary("Location", true).Name);

                base.Notify(webTempFileDefinition, message, notifications, webTempFileDefinition.GetSuppressMessageInfo());
            }
        }

        #endregion
    }
}
