/*
 * The script model and the script rules, behind the licence check: a script is loaded by the
 * JavaScriptFileLoader under an application, as the engine does for a .js input, and rules of
 * OBNOZO.Rules.JavaScript are visited with it directly.
 */
using System;
using System.IO;
using System.Linq;
using OBNOZO.Rules.JavaScript.BestPractices;
using OBNOZO.Rules.JavaScript.Correctness;
using OBNOZO.Rules.JavaScript.Performance;
using OBNOZO.Rules.JavaScript.Security;
using OBNOZO.Sdk;
using OBNOZO.Sdk.JavaScript;
using OBNOZO.Sdk.JavaScript.AjaxMin;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using Xunit;

namespace OBNOZO.Tests.JavaScript
{
    public class JavaScriptTests
    {
        private static JavaScriptFile Load(string name)
        {
            string path = Path.GetFullPath(Path.Combine("Data", "JavaScript", name));
            var parent = new SharePointApplication(Path.GetDirectoryName(path));
            return (JavaScriptFile)new JavaScriptFileLoader().LoadModelFromFile(path, null, null, null, parent).Single();
        }

        private static NotificationCollection Visit(Rule<JavaScriptFile> rule, JavaScriptFile file)
        {
            var notifications = new NotificationCollection(null, 100, 100, 100, 100, 1000);
            rule.Visit(file, notifications);
            return notifications;
        }

        [Fact]
        public void ModelHoldsTheTreeAsWrittenAndNUglifysNumberedWarnings()
        {
            var file = Load("findings.js");

            Assert.IsType<Block>(file.AstAsEnumerable.First());
            var call = file.AstAsEnumerable.OfType<CallNode>().Single();
            Assert.Equal("eval", call.Function.ToString());
            Assert.Same(call, call.Function.Parent);
            Assert.Equal(3, file.GetSummaryWithLineNumbers(call).LineNumber);
            var assignment = file.AstAsEnumerable.OfType<BinaryOperator>().First();
            Assert.Equal(JSToken.Assign, assignment.OperatorToken);
            Assert.IsType<Lookup>(assignment.Children.First());
            // The with body was written with braces; the analysis parse must not change the tree.
            Assert.True(file.AstAsEnumerable.OfType<Block>().Single(b => b.Parent != null).ForceBraces);

            Assert.Contains(file.Errors, e => e.ErrorNumber == 1135 && e.StartLine == 2 && e.Message.EndsWith("total"));
            Assert.Contains(file.Errors, e => e.ErrorNumber == 1271 && e.StartLine == 4);
        }

        [Fact]
        public void NodeRuleReportsEachMatchAtItsLineAndNothingInACleanFile()
        {
            var found = Visit(new EvalEvil(), Load("findings.js")).Single();

            Assert.Equal("SPC028901", found.VisitorMetadata.CheckId);
            Assert.Equal(3, found.ElementSummary.LineNumber);
            Assert.Contains("'eval(\"total++\")'", found.Message);
            Assert.Contains("'findings.js'", found.Message);
            Assert.Empty(Visit(new EvalEvil(), Load("clean.js")));
        }

        [Fact]
        public void NumberedErrorRulesReportTheirParserWarningsOnlyAtTheirLines()
        {
            var undeclared = Visit(new Undeclaredvariable(), Load("findings.js")).Single();
            var with = Visit(new Withnotrecommended(), Load("findings.js")).Single();

            Assert.Equal(2, undeclared.ElementSummary.LineNumber);
            Assert.Equal("Variable has not been declared: total", undeclared.Message);
            Assert.Equal(4, with.ElementSummary.LineNumber);
            Assert.Empty(Visit(new Undeclaredvariable(), Load("clean.js")));
            Assert.Empty(Visit(new Withnotrecommended(), Load("clean.js")));
        }

        [Fact]
        public void PatternRulesReportOnlyWhatTheirNamesSay()
        {
            var file = Load("lookalikes.js");

            // The last case has nothing to fall into; - -n casts nothing to a boolean; \x21 is
            // printable while \x1F is a control character; a call in a loop body is no lookup in
            // the loop's sequence.
            Assert.Empty(Visit(new DisallowCaseStatementFallthrough(), file));
            Assert.Contains("'!foo'", Visit(new NoExtraBooleanCasts(), file).Single().Message);
            Assert.Contains(@"'/\x1F/'", Visit(new NoControlCharactersInRegExp(), file).Single().Message);
            Assert.Equal(16, Visit(new NoObjectLookupOrMethodCallsInsideForLoops(), file).Single().ElementSummary.LineNumber);
        }
    }
}
