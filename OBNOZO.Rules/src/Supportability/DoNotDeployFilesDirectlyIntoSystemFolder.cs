/*
 * Reports files that a solution places directly into a SharePoint system folder instead of a
 * subfolder of its own. Visit turns each file list into the directory the file lands in under the
 * SharePoint root and leaves out root files under a Resources folder as well as all resources. For
 * site definitions it checks the directories of their web template files. CheckFile asks
 * KnownDependenciesProvider whether that directory is a system folder and, unless one of its fixed
 * exceptions applies, raises an error naming the file and the folder.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Utilities;
using System;
using System.IO;
using OBNOZO.Sdk.Extensions;

namespace OBNOZO.Rules.Supportability
{
  [RuleMetadata(typeof(DeploymentGroup),
    CheckId = "SPC060108",
    DisplayName = "Do not deploy files directly into system folder",
    Description = "Solutions should not write in folders of system files directly. If you need to deploy a file in a system folder, use a project specific subfolder.",
    DefaultSeverity = Severity.Error,
    SharePointVersion = new[] { "12", "14", "15", "16" },
    Message = "Do not deploy file '{0}' directly into folder '{1}'. Deploy the file into a new subfolder instead.",
    Resolution = "Deploy files only into a custom subfolder (named after the solution name). This helps to prevent conflicts with deployed files from other solutions."
    )]
  public class DoNotDeployFilesDirectlyIntoSystemFolder : Rule<SolutionDefinition>
  {
    public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
    {
      // Dots become underscores, so a solution named 'A.B.wsp' gives 'A_B_wsp'. The value is
      // handed to every CheckFile call.
      var expectedSubFolder = solution.Name.OrEmptyStringIfNull().Replace(".", "_");

      if (solution.TemplateFiles != null)
      {
        foreach (TemplateFileReference fileReference in solution.TemplateFiles)
        {
          // GetDirectoryName drops the file name. A location 'LAYOUTS\x.aspx' yields
          // '\TEMPLATE\LAYOUTS', and 'LAYOUTS\MyProj\x.aspx' yields '\TEMPLATE\LAYOUTS\MyProj'.
          var path = Path.GetDirectoryName(string.Format("\\TEMPLATE\\{0}", fileReference.Location));
          CheckFile(solution, fileReference, notifications, path, expectedSubFolder, fileReference.Location, "template");
        }
      }

      if (solution.RootFiles != null)
      {
        foreach (var fileReference in solution.RootFiles)
        {
          var path = Path.GetDirectoryName(string.Format("\\{0}", fileReference.Location));
          // Exclude resource files from check - resources should be referenced in project specific subfolders
          if (path.Contains("Resources") == false)
          {
            // Contains is case-sensitive and matches anywhere in the path, so 'Resources' in any
            // segment skips the file.
            CheckFile(solution, fileReference, notifications, path, expectedSubFolder, fileReference.Location, "root");
          }
        }
      }

      if (solution.FeatureManifests != null)
      {
        foreach (var fileReference in solution.FeatureManifests)
        {
          var path = Path.GetDirectoryName(string.Format("\\TEMPLATE\\FEATURES\\{0}", fileReference.Location));
          CheckFile(solution, fileReference, notifications, path, expectedSubFolder, fileReference.Location, "feature manifest");
        }
      }

      // Do not check resources as the Resource definition does not allow to specify project specific location,
      // meaning all solutions should be able to use them.

      if (solution.SiteDefinitionManifests != null)
      {
        foreach (var fileReference in solution.SiteDefinitionManifests)
        {
          // Only the web template files listed by a site definition manifest are checked, each
          // placed under TEMPLATE. The notification still points at the manifest reference.
          if (fileReference.WebTempFile != null)
          {
            foreach (var webTemplateFile in fileReference.WebTempFile)
            {
              var path = Path.GetDirectoryName(string.Format("\\TEMPLATE\\{0}", webTemplateFile.Location));
              CheckFile(solution, fileReference, notifications, path, expectedSubFolder, webTemplateFile.Location, "site definition manifest");
            }
          }
        }
      }
    }

    private void CheckFile(SolutionDefinition solution, object file, NotificationCollection notifications, string path, string expectedSubFolder, string location, string type)
    {
      int[] dummy = null;
      // The ref array starts as null and is not read afterwards; only the boolean result matters.
      if (KnownDependenciesProvider.IsSharePointSystemFolder(path, out dummy))
      {
        var name = Path.GetFileName(location);
        // Stop here if files are deployed into root of CONFIG. This is an exception, because "STSADMCommands.*.xml" has to be deployed into root of CONFIG
        if (path.Equals(@"\CONFIG", StringComparison.InvariantCultureIgnoreCase) && name.StartsWith("stsadmcommands.", StringComparison.InvariantCultureIgnoreCase))
        {
          // This prefix test ignores case, so a 'stsadmcommands.' file name in any case
          // is let through.
          return;
        }
        // Stop here if files are deployed into root of Template/*/XML. This is an exception, because the web template definition has to be deployed into root of XML.
        if (path.StartsWith(@"\TEMPLATE\", StringComparison.InvariantCultureIgnoreCase) && path.EndsWith(@"\XML", StringComparison.InvariantCultureIgnoreCase) && path.Length == 18 && name.StartsWith("WEBTEMP", StringComparison.InvariantCultureIgnoreCase))
        {
          // All four tests must hold. '\TEMPLATE\1033\XML' has exactly 18 characters, so a WEBTEMP
          // file there passes. '\TEMPLATE\XML' (13 characters) or a deeper folder ending in XML
          // does not pass.
          return;
        }
        // Stop here if files are deployed into root Template/{language}/XML and the filename starts with fldtypes. This is an exception, because fldtypes.xml need to go there. 
        if (path.StartsWith(@"\TEMPLATE\XML", StringComparison.InvariantCultureIgnoreCase) && name.StartsWith("fldtypes", StringComparison.InvariantCultureIgnoreCase))
        {
          // This covers '\TEMPLATE\XML' and everything below it, for any file whose name starts
          // with fldtypes in any case.
          return;
        }
        if (path.StartsWith(@"\TEMPLATE\CONTROLTEMPLATES", StringComparison.InvariantCultureIgnoreCase))
        {
          // Every file at or below CONTROLTEMPLATES is exempt whatever its name, since only the
          // path prefix is tested.
          return;
        }
        if(path.StartsWith(@"\TEMPLATE\LAYOUTS\XSL", StringComparison.InvariantCultureIgnoreCase))
        {
          // Likewise, every file at or below LAYOUTS\XSL is exempt.
          return;
        }
        // This line is reached only for a system folder with no exception. If '\TEMPLATE\LAYOUTS'
        // counts as a system folder, a file 'x.aspx' there gives: Do not deploy file 'x.aspx'
        // directly into folder '\TEMPLATE\LAYOUTS'.
        var message = string.Format(this.MessageTemplate(), name, path);
        this.Notify(file, message, notifications, solution.GetSuppressMessageInfo());
      }
    }
  }
}
