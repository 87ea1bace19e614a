/*
 * Reports files in a solution package whose target path matches a known SharePoint system file.
 * Visit turns each file list of the solution into a path under the SharePoint root and hands each
 * path to CheckFile. Template files get a TEMPLATE prefix, feature manifests and resources get
 * TEMPLATE\FEATURES, and site definition manifests get TEMPLATE\SiteTemplates. CheckFile asks
 * KnownDependenciesProvider whether the path is a system file, skips web template files and
 * reports the rest as critical.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Dependencies;
using System;
using System.IO;
using OBNOZO.Sdk.Extensions;

namespace OBNOZO.Rules.Supportability
{
  [RuleMetadata(typeof(SupportabilityGroup),
    CheckId = "SPC030101",
    DisplayName = "Do not override SharePoint system files",
    Description = "Solutions must not override system files. If this solution is deployed it could damage the SharePoint farm and make it unreachable.",
    DefaultSeverity = Severity.Critical,
    SharePointVersion = new[] { "12", "14", "15", "16" },
    Message = "Do not override SharePoint system file '{2}'. Do not deploy this solution to a SharePoint farm.",
    Resolution = "Remove the file from the solution package or rename the file to avoid conflicts with SharePoint system files."
  )]
  public class DoNotOverrideSystemFiles : Rule<SolutionDefinition>
  {
    public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
    {
      // Each list may be null, so every list is guarded separately; a missing list only skips that
      // kind of file.
      if (solution.TemplateFiles != null)
      {
        foreach (TemplateFileReference fileReference in solution.TemplateFiles)
        {
          // A location of 'LAYOUTS\a.aspx' becomes '\TEMPLATE\LAYOUTS\a.aspx', which is the form
          // handed to the system-file check.
          var filepath = string.Format("\\TEMPLATE\\{0}", fileReference.Location);
          CheckFile(solution, fileReference, notifications, filepath, fileReference.Location, "template");
        }
      }

      if (solution.RootFiles != null)
      {
        foreach (var fileReference in solution.RootFiles)
        {
          var filepath = string.Format("\\{0}", fileReference.Location);
          CheckFile(solution, fileReference, notifications, filepath, fileReference.Location, "root");
        }
      }

      if (solution.FeatureManifests != null)
      {
        foreach (var fileReference in solution.FeatureManifests)
        {
          var filepath = string.Format("\\TEMPLATE\\FEATURES\\{0}", fileReference.Location);
          CheckFile(solution, fileReference, notifications, filepath, fileReference.Location, "feature manifest");
        }
      }

      if (solution.Resources != null)
      {
        foreach (var fileReference in solution.Resources)
        {
          // Resources get the same FEATURES prefix as feature manifests before the check.
          var filepath = string.Format("\\TEMPLATE\\FEATURES\\{0}", fileReference.Location);
          CheckFile(solution, fileReference, notifications, filepath, fileReference.Location, "resource");
        }
      }

      if (solution.SiteDefinitionManifests != null)
      {
        foreach (var fileReference in solution.SiteDefinitionManifests)
        {
          var filepath = string.Format("\\TEMPLATE\\SiteTemplates\\{0}", fileReference.Location);
          CheckFile(solution, fileReference, notifications, filepath, fileReference.Location, "site definition manifest");
        }
      }
    }

    private void CheckFile(SolutionDefinition solution, object file, NotificationCollection notifications, string filepath, string location, string type)
    {
      int[] dummy = null;
      // The ref array is passed in as null and is not read afterwards; only the boolean answer
      // decides.
      if (filepath != null && KnownDependenciesProvider.IsSharePointSystemFile(filepath, out dummy))
      {
        // Do not warn about web templates in context of sites, because in context of sites (not the site definitions) this is valid 
        if (filepath.IndexOf(@"\Template\1033\XML\WEBTEMP", StringComparison.OrdinalIgnoreCase) >= 0)
        {
          // The search ignores case, so the upper-case TEMPLATE prefix built in Visit still
          // matches. For example, '\TEMPLATE\1033\XML\WEBTEMPX.XML' contains the marker and is
          // skipped.
          return;
        }

        var name = Path.GetFileName(location);
        // The file name taken from the location fills placeholder {2}, which is the one the
        // message shows. The solution name, kind and full path fill the other indexes, and the
        // notification is attached to the file reference.
        var message = string.Format(this.MessageTemplate(), solution.ReadableElementName, type, name, filepath);
        this.Notify(file, message, notifications, solution.GetSuppressMessageInfo());
      }
    }
  }
}
