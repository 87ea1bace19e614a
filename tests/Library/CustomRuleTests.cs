using OBNOZO.Sdk.Common;
using Xunit;

namespace OBNOZO.Tests.Library
{
    public class CustomRuleTests
    {
        /// <summary>
        /// This test assembly lies beside the program in the test output, so the program loads
        /// its rule (CustomSolutionRule) like the built-in ones.
        /// </summary>
        [Fact]
        public void RuleOfAnAssemblyBesideTheProgramNotifiesInItsOutput()
        {
            string input = LibraryTests.Package(CustomSolutionRule.PackageName);
            var runner = new OBNOZORunner();

            var result = runner.Run(OBNOZOCommonTool.OBNOZO, input, null, "S2070528295", null, null, null, null);

            Assert.NotNull(result);
            Assert.Contains("\"CheckId\":\"" + CustomSolutionRule.CheckId + "\"", runner.LogOutput);
        }
    }
}
