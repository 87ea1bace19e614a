/*
 * Reports a delegate control whose ControlSrc names a control that neither ships with SharePoint
 * nor is deployed by the solution. The path is rewritten from a site-relative URL into a
 * template-folder path with backslashes. It is tested first against the known SharePoint template
 * files and then against the solution's template files. An info finding on ControlSrc is raised
 * only when both lookups fail, and controls with an empty ControlSrc are ignored.
 */
using System.Linq;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Helpers;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// The <see cref="DeployMissingControlTemplate"/> rule validates if referenced ControlSrc or User are deployed
    /// when defined within DelegateControl
    /// </summary>
    [RuleMetadata(
        typeof(CorrectnessGroup), 
        CheckId = "SPC016103", 
        DisplayName = "Deploy missing control from attribute ControlSrc",
        DefaultSeverity = Severity.Information, 
        Description = "When using attribute ControlSrc the referenced ascx control must be deployed to SharePoint or must be a SharePoint control.",
        Message = "Deploy missing control '{1}' in DelegateControl '{0}'. The control is referenced in attribute ControlSrc.",
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Resolution = @"Deploy the missing control. See attribute ControlSrc in sample below: 
<code><Elements xmlns=""http://schemas.microsoft.com/sharepoint/""> 
   <Control Id=""AdditionalPageHead""  
      Sequence=""25"" 
      ControlSrc=""~/_ControlTemplates/MySearchControl.ascx"" />      
</Elements></code> 
")]
    public class DeployMissingControlTemplate : Rule<DelegateControlDefinition>
    {
        public override void Visit(DelegateControlDefinition target, NotificationCollection notifications)
        {
            // get paren solution for later usage
            var app = target.ParentApplication;

            // validate if control is within SharePoint
            if (!string.IsNullOrEmpty(target.ControlSrc))
            {
                // check for ControlSrc Content
                string controlPath = target.ControlSrc;
                // The replacements run from the most specific prefix to the least specific: the
                // '/15/' forms come before the plain ones, and each '~/' form comes before its
                // bare form. Otherwise '~/_controltemplates/x' would become '~CONTROLTEMPLATES/x',
                // and '/15/' would survive as 'CONTROLTEMPLATES/15/x'.
                controlPath = controlPath.ToLower().Replace("~/_controltemplates/15/", "CONTROLTEMPLATES/");
                controlPath = controlPath.ToLower().Replace("/_controltemplates/15/", "CONTROLTEMPLATES/");
                controlPath = controlPath.ToLower().Replace("~/_controltemplates/", "CONTROLTEMPLATES/");
                controlPath = controlPath.ToLower().Replace("/_controltemplates/", "CONTROLTEMPLATES/");
                // Worked example: '~/_ControlTemplates/MySearchControl.ascx' is rewritten by the
                // third replacement. The next ToLower then lowercases the prefix, and this step
                // yields 'controltemplates\mysearchcontrol.ascx'.
                controlPath = controlPath.Replace("/", @"\");

                // check if its a known SharePoint template
                int[] cultureInfos = null;
                // A match against the built-in SharePoint templates ends the check without a
                // finding.
                if (KnownDependenciesProvider.IsSharePointTemplateFile(controlPath, out cultureInfos))
                {
                    return;
                }

                // check if the file is deployed within the solution package
                if (TemplateFileHelper.IsTemplateFileInSolution(app, controlPath))
                {
                    return;
                }

                // its not deployed - return error for ControlSrc
                string message = string.Format(this.MessageTemplate(), target.ReadableElementName, target.ControlSrc);
                // The finding anchors on ControlSrc and quotes the original, unrewritten value, so
                // users see the path as they wrote it.
                Notify<DelegateControlDefinition, string>(target, message, notifications, t => t.ControlSrc, target.GetSuppressMessageInfo());
            }
        }
    }
}
