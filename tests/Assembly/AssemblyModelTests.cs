using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using Microsoft.CSharp;
using OBNOZO.Rules.ManagedCSOM;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Assembly;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using Xunit;

namespace OBNOZO.Tests.Assembly
{
    /// <summary>
    /// Assemblies compiled for the test with the Mono compiler (which writes .mdb symbols): a small
    /// client-object-model stand-in named Microsoft.SharePoint.Client, and code that uses it. They
    /// are loaded the way the analysis loads a .dll, behind the licence check: AssemblyLoader, then
    /// OnAnalysisStarting, then the rules' Visit.
    /// </summary>
    public class AssemblyModelTests
    {
        /// <summary>
        /// Stand-in for the members of the SharePoint client object model that the code below calls.
        /// </summary>
        private const string ClientObjectModel = @"
namespace Microsoft.SharePoint.Client
{
    public class ClientRuntimeContext { public void ExecuteQuery() { } }
    public class ClientContext : ClientRuntimeContext { public ClientContext(string url) { } public Web Web { get { return new Web(); } } }
    public class Web { public ListCollection Lists { get { return new ListCollection(); } } public WebCollection Webs { get { return new WebCollection(); } } public void Update() { } public void DeleteObject() { } }
    public class WebCollection { public Web Add() { return new Web(); } }
    public class ListCollection { public List GetByTitle(string title) { return new List(); } public List Add() { return new List(); } }
    public class List { public string Description { get; set; } public void Update() { } public void DeleteObject() { } public ListItem AddItem() { return new ListItem(); } }
    public class ListItem { public void Update() { } public void DeleteObject() { } }
    public class BasePermissions { public void Set() { } }
}";

        /// <summary>
        /// Changes a list (line 9) and never calls List.Update() or ExecuteQuery().
        /// </summary>
        private const string ListRenamer = @"using Microsoft.SharePoint.Client;
namespace Contoso.Tools
{
    public class ListRenamer
    {
        public void Rename(ClientContext context, string title)
        {
            List list = context.Web.Lists.GetByTitle(title);
            list.Description = ""renamed"";
            if (title.Length > 3)
            {
                System.Console.WriteLine(title);
            }
        }
    }
}";

        private const string ListUpdater = @"using Microsoft.SharePoint.Client;
namespace Contoso.Tools
{
    public class ListUpdater
    {
        public void Rename(ClientContext context, string title)
        {
            List list = context.Web.Lists.GetByTitle(title);
            list.Description = ""renamed"";
            list.Update();
            context.ExecuteQuery();
        }
    }
}";

        /// <summary>
        /// Calls both Directory.Delete overloads, giving the file-system rule two calls to report;
        /// ExecuteQuery is called as well.
        /// </summary>
        private const string FolderCleaner = @"using Microsoft.SharePoint.Client;
namespace Contoso.Tools
{
    public class FolderCleaner
    {
        public void Clean(ClientContext context, string folder)
        {
            System.IO.Directory.Delete(folder);
            System.IO.Directory.Delete(folder, true);
            context.ExecuteQuery();
        }
    }
}";

        /// <summary>
        /// Changes a site in a constructor, after a permission set is built but with no check of it.
        /// </summary>
        private const string SiteCleaner = @"using Microsoft.SharePoint.Client;
namespace Contoso.Tools
{
    public class SiteCleaner
    {
        public SiteCleaner(Web web, List list, ListItem item)
        {
            new BasePermissions().Set();
            list.AddItem();
            item.Update();
            item.DeleteObject();
            web.Lists.Add();
            list.Update();
            list.DeleteObject();
            web.Webs.Add();
            web.Update();
            web.DeleteObject();
        }
    }
}";

        /// <summary>
        /// Returns null for every service type requested, so the assembly loader is given no
        /// services.
        /// </summary>
        private class Services : IServiceProvider
        {
            public object GetService(Type serviceType)
            {
                return null;
            }
        }

        /// <summary>
        /// Compiles the code into a new folder, with the client stand-in beside it when it is to
        /// be found by the decompiler, and loads it into an application.
        /// </summary>
        private static AssemblyFile Load(string name, string source, bool clientBeside)
        {
            // GetRandomFileName gives each load a fresh folder, so several loads in one test don't
            // overwrite each other's dlls; the folders are not removed.
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            var client = Path.Combine(clientBeside ? folder : Path.Combine(folder, "lib"), "Microsoft.SharePoint.Client.dll");
            Directory.CreateDirectory(Path.GetDirectoryName(client));
            Compile(ClientObjectModel, client);
            var dll = Path.Combine(folder, name + ".dll");
            // The source is written to disk and compiled from that file, so its symbols carry a
            // document path and line numbers; the tests check the path ends with
            // "Contoso.Tools.cs".
            File.WriteAllText(Path.Combine(folder, name + ".cs"), source);
            Compile(source, dll, client, Path.Combine(folder, name + ".cs"));

            var application = new SharePointApplication(folder);
            // The loader's models for the dll are expected to be exactly one AssemblyFile; any
            // other count makes Single throw, and any other type makes the cast throw.
            var file = (AssemblyFile)new AssemblyLoader().LoadModelFromFile(dll, folder, folder, new Services(), application).Single();
            // Every test reads the file's model, syntax tree and graph, and runs rules, only after
            // this call.
            file.OnAnalysisStarting();
            return file;
        }

        private static void Compile(string source, string output, string reference = null, string sourceFile = null)
        {
            // Debug information is requested only when compiling from a file, so only the test's
            // own dll gets symbols.
            var parameters = new CompilerParameters { OutputAssembly = output, IncludeDebugInformation = sourceFile != null };
            if (reference != null)
            {
                parameters.ReferencedAssemblies.Add(reference);
            }
            // When a source file is given, it is compiled from disk and the source string argument
            // is not used.
            var results = sourceFile != null
                ? new CSharpCodeProvider().CompileAssemblyFromFile(parameters, sourceFile)
                : new CSharpCodeProvider().CompileAssemblyFromSource(parameters, source);
            // Joins the text of every CompilerError into the assertion message, so a failed
            // compile shows the compiler's errors.
            Assert.False(results.Errors.HasErrors, string.Join(Environment.NewLine, results.Errors.Cast<CompilerError>()));
        }

        private static NotificationCollection Run(AssemblyFile file, params Rule<AssemblyFile>[] rules)
        {
            // One collection is shared by all the rules given, and the tests compare its check ids
            // in the order the rules are passed.
            var notifications = new NotificationCollection(null, 100, 100, 100, 100, 1000);
            foreach (var rule in rules)
            {
                rule.Visit(file, notifications);
            }
            return notifications;
        }

        [Fact]
        public void CecilModelHoldsTheTypesTheMethodCallsAndTheDecompiledTree()
        {
            var file = Load("Contoso.Tools", ListRenamer, true);

            // The compiled dll declares exactly one type, so the listed type names must be just
            // that one full name.
            Assert.Equal(new[] { "Contoso.Tools.ListRenamer" }, file.TypeDefinitions.Select(t => t.FullName));
            Assert.True(file.ReferencesAssembly("Microsoft.SharePoint.Client"));
            Assert.True(file.AssemblyReferencesSharePointAssembly());
            var call = file.MethodInvocationInstructions("Microsoft.SharePoint.Client.ListCollection", "GetByTitle").Single();
            Assert.Equal("Rename", call.MethodDefinition.Name);
            Assert.Equal(8, call.LineNumber);
            Assert.EndsWith("Contoso.Tools.cs", call.Document);
            // Looked up by the Cecil full name of the method: return type, declaring type, "::",
            // then the parameter types.
            Assert.NotNull(file.FindMethodReference("Contoso.Tools.ListRenamer", "System.Void Contoso.Tools.ListRenamer::Rename(Microsoft.SharePoint.Client.ClientContext,System.String)"));

            // The decompiled tree carries the Cecil objects: the method's definition, the called
            // method's reference and the changed property's definition.
            var method = file.Ast.Descendants.OfType<ICSharpCode.Decompiler.CSharp.Syntax.MethodDeclaration>().Single();
            Assert.Equal("Rename", method.Annotation<Mono.Cecil.MethodDefinition>().Name);
            var getByTitle = method.Descendants.OfType<ICSharpCode.Decompiler.CSharp.Syntax.InvocationExpression>().First(i => i.ToString().Contains("GetByTitle"));
            // The annotation on the invocation is the called method's reference, written as its
            // Cecil full name.
            Assert.Equal("Microsoft.SharePoint.Client.List Microsoft.SharePoint.Client.ListCollection::GetByTitle(System.String)", getByTitle.Annotation<Mono.Cecil.MemberReference>().FullName);
            var assignment = method.Descendants.OfType<ICSharpCode.Decompiler.CSharp.Syntax.AssignmentExpression>().Single();
            // A property's Cecil full name ends in "()", which is why the expected name of
            // Description has it.
            Assert.Equal("System.String Microsoft.SharePoint.Client.List::Description()", assignment.Left.Annotation<Mono.Cecil.MemberReference>().FullName);
        }

        [Fact]
        public void ControlFlowRulesReportAListChangedWithoutUpdateOrExecuteQuery()
        {
            var file = Load("Contoso.Tools", ListRenamer, true);
            var notification = Run(file, new UpdateAfterModifyingListObject()).Single();
            Assert.Equal("SPC019008", notification.VisitorMetadata.CheckId);
            Assert.Equal(9, notification.ElementSummary.LineNumber);
            Assert.EndsWith("Contoso.Tools.cs", notification.ElementSummary.WspRelativeFilename);
            Assert.Contains("method 'Rename', type 'Contoso.Tools.ListRenamer'", notification.Message);

            // Without the client assembly beside it the change stays a call of the setter, which
            // the ExecuteQuery rule looks for as well.
            file = Load("Contoso.Tools", ListRenamer, false);
            // Both rules report here, in the order they are passed, because the change is still a
            // setter call.
            var checkIds = Run(file, new UpdateAfterModifyingListObject(), new ExecuteQueryAfterModifyingListObject()).Select(n => n.VisitorMetadata.CheckId);
            Assert.Equal(new[] { "SPC019008", "SPC019019" }, checkIds);
            // The message of the ExecuteQuery rule names the setter method, set_Description, that
            // it found.
            Assert.Contains("set_Description", Run(file, new ExecuteQueryAfterModifyingListObject()).Single().Message);

            Assert.Empty(Run(Load("Contoso.Tools", ListUpdater, true), new UpdateAfterModifyingListObject(), new ExecuteQueryAfterModifyingListObject()));
            Assert.Empty(Run(Load("Contoso.Tools", ListUpdater, false), new UpdateAfterModifyingListObject(), new ExecuteQueryAfterModifyingListObject()));
        }

        [Fact]
        public void AMethodDeclarationPatternFindsTheDeclarationOfThatName()
        {
            var file = Load("Contoso.Tools", ListRenamer, true);

            // Builds a pattern over the file's control flow graph that matches method declarations
            // named Rename, runs it, and takes the matched syntax nodes from AstNodesA.
            var found = new OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgRuleBuilder<ICSharpCode.Decompiler.CSharp.Syntax.AstNode>(file.Cfg)
                .AstNodes(new OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes.CfgMethodDeclaration { Name = "Rename" })
                .Execute().AstNodesA;

            // The cast throws if the single matched node is not a method declaration.
            Assert.Equal("Rename", ((ICSharpCode.Decompiler.CSharp.Syntax.MethodDeclaration)found.Single()).Name);
        }

        [Fact]
        public void DirectoryDeletionsAreReportedAsWritesToTheFileSystem()
        {
            var notifications = Run(Load("Contoso.Tools", FolderCleaner, true), new OBNOZO.Rules.Supportability.DoNotWriteToFileSystem());

            // One notification for each Directory.Delete call: both overloads share the
            // "System.IO.Directory::Delete(" text the message is searched for.
            Assert.Equal(2, notifications.Count(n => n.Message.Contains("System.IO.Directory::Delete(")));
        }

        [Fact]
        public void PermissionRulesReportUncheckedChangesInAConstructor()
        {
            // Every change in SiteCleaner happens in its constructor, after a BasePermissions set
            // but with no permission check.
            var file = Load("Contoso.Tools", SiteCleaner, true);
            var checkIds = Run(file, new CheckHasListItemPermissionsBeforeAdding(), new CheckHasListItemPermissionsBeforeUpdate(), new CheckHasListItemPermissionsBeforeDelete(),
                new CheckHasListPermissionsBeforeAdding(), new CheckHasListPermissionsBeforeUpdate(), new CheckHasListPermissionsBeforeDelete(),
                new CheckHasWebPermissionsBeforeAdding(), new CheckHasWebPermissionsBeforeUpdate(), new CheckHasWebPermissionsBeforeDelete()).Select(n => n.VisitorMetadata.CheckId);
            // One id for each rule, in the order passed: list item add, update and delete; then
            // list add, update and delete; then web add, update and delete.
            Assert.Equal(new[] { "SPC059011", "SPC059009", "SPC059010", "SPC059012", "SPC059007", "SPC059008", "SPC059013", "SPC059005", "SPC059006" }, checkIds);
        }
    }
}
