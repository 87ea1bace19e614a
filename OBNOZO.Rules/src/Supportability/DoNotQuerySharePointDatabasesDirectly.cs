/*
 * Flags classes that create SQL, ODBC or OLE DB command objects and also hold strings naming
 * SharePoint database tables, views or stored procedures. Visit collects every constructor call of
 * the three command types in an assembly that references SharePoint and passes each call to
 * ScanForSharePointDatabaseNames. That method scans the strings of every method in the type that
 * declares the calling method. It reports each name from RuleResources.DatabaseTables found in
 * those strings, placing the warning at the constructor call.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Extensions;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System;
using System.Linq;
using ICSharpCode.NRefactory.CSharp;
using Mono.Cecil;

namespace OBNOZO.Rules.Supportability
{
  [RuleMetadata(typeof(SupportabilityGroup),
    CheckId = "SPC030204",
    DisplayName = "Do not query SharePoint databases directly",
    Description = "It is not allowed to read or write directly to SharePoint databases. Use API, webservices etc. instead.",
    DefaultSeverity = Severity.Warning,
    SharePointVersion = new[] { "12", "14", "15", "16" },
    Message = "Ensure that there are no queries to SharePoint databases directly in {0} (detected a Database access and SharePoint table, view or stored procedure '{1}', see Remarks for limitations of this rule).",
    Resolution = "Remove the statement for reading from the SharePoint database (see Remarks for limitations of this rule).\r\n" +
       "Microsoft Statement regarding read operations of SharePoint database: \r\n" +
       "Reading from the SharePoint databases programmatically, or manually, can cause unexpected locking within Microsoft SQL Server which can adversely affect performance. Any read operations against the SharePoint databases that originate from queries, scripts, .dll files (and so on) that are not provided by the Microsoft SharePoint Development Team or by Microsoft SharePoint Support will be considered unsupported if they are identified as a barrier to the resolution of a Microsoft support engagement. \r\n" +
       "If unsupported read operations are identified as a barrier to the resolution of support engagement, the database will be considered to be in an unsupported state. To return the database to a supported state, all unsupported read activities must stop",
    Links = new[] { "Support for changes to the databases that are used by Office server products and by Windows SharePoint Services", "http://support.microsoft.com/kb/841057/en-us" },
    Remarks = "The rule may lead to wrong results. The rule can only check the appeareance of SQLCommand, OdbcCommand or OleDbCommand which indicates database access. If one of these types is detected the rule can only check defined strings in the code for appearances of names of SharePoint database tables, views and stored procedures. But the rule is too important to not check for database access."
    )]
  public class DoNotQuerySharePointDatabasesDirectly : Rule<AssemblyFile>
  {
    public override void Visit(AssemblyFile target, NotificationCollection notifications)
    {
      // 1. take every command object creation in the solution
      // 2. search the strings of the declaring class for SharePoint database names
      if (!target.AssemblyReferencesSharePointAssembly())
        return;

      // SqlCommand
      foreach (CodeInstruction instruction in target.MethodInvocationInstructions("System.Data.SqlClient.SqlCommand", ".ctor").ToList())
      {
        // Every constructor call is scanned on its own. A class with two SqlCommand constructions
        // and one matching string therefore gets two warnings, one per call site.
        ScanForSharePointDatabaseNames(instruction, target, notifications);
      }

      // OdbcCommand
      foreach (CodeInstruction instruction in target.MethodInvocationInstructions("System.Data.Odbc.OdbcCommand", ".ctor").ToList())
      {
        ScanForSharePointDatabaseNames(instruction, target, notifications);
      }

      // OleDbCommand
      foreach (CodeInstruction instruction in target.MethodInvocationInstructions("System.Data.OleDb.OleDbCommand", ".ctor").ToList())
      {
        // The three passes are independent, so a class constructing both a SqlCommand and an
        // OleDbCommand is scanned once for each.
        ScanForSharePointDatabaseNames(instruction, target, notifications);
      }
    }

    /// <summary>
    /// Searches in the whole class of the code instruction for strings which may include
    /// names of SharePoint database tables, views or stored procedures.
    /// </summary>
    /// <param name="codeInstruction">the code instruction for which SharePoint databases should be found.</param>
    /// <param name="target">the AssemblyDefinition</param>
    /// <param name="notifications">The notificationCollection to store the notification.</param>
    private void ScanForSharePointDatabaseNames(CodeInstruction codeInstruction, AssemblyFile target, NotificationCollection notifications)
    {
      // Any exception thrown during the scan is caught below and ends the scan for this
      // instruction only. Notifications already added stay, and Visit goes on with the next
      // constructor call.
      try
      {
        // all strings of the class of the instruction are analyzed, not only the strings of the method.
        foreach (MethodDefinition md in codeInstruction.MethodDefinition.DeclaringType.Methods)
        {
          // Strings returned for any method of the class count, so a name held in a different
          // method from the one that creates the command still matches.
          foreach (var fixedString in md.FixedStrings())
          {

            // check if fixedString contains a SharePoint table name
            foreach (var foundTableName in RuleResources.DatabaseTables.Where(tableName => fixedString.ToLower().Contains(tableName.ToLower())))
            {
              var message = string.Format(this.MessageTemplate(), codeInstruction.FormattedForMessage, foundTableName);
              // The notification is tied to the constructor call, not to the string that held the
              // name. The message gives that call's location and the matched name.
              this.Notify(codeInstruction, message, codeInstruction.ImproveSummary(target.GetSummary()), notifications, codeInstruction.GetSuppressMessageInfo());
            }
          }
        }
      }
      catch (Exception)
      {
      }
    }
  }
}
