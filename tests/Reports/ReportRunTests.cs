using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using OBNOZO.Engine;
using OBNOZO.Sdk.Reports;
using OBNOZO.Tests.Wsp;
using Xunit;

namespace OBNOZO.Tests.Reports
{
    /// <summary>
    /// The reports of a run: the analysis the program starts (the restricted one, as the licence
    /// stand-in refuses) hands its result to the report generator, whose files land beside the
    /// output file.
    /// </summary>
    public class ReportRunTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "obnozo-reports-" + Guid.NewGuid().ToString("N").Substring(0, 8));

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ARunWritesItsReportsWithTheFindingsIntoTheOutputFolder()
        {
            Directory.CreateDirectory(folder);
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Wsp");
            string solution = Path.Combine(folder, "sample.wsp");
            CabWriter.Write(solution, new[] { "manifest.xml", @"Feature1\Feature.xml", @"Feature1\Elements.xml" }
                .Select(name => new KeyValuePair<string, byte[]>(name, File.ReadAllBytes(Path.Combine(data, name.Replace('\\', Path.DirectorySeparatorChar)))))
                .ToList(), false);
            var container = new AnalyzerContainer
            {
                SourceFiles = new[] { solution },
                OutputFile = Path.Combine(folder, "out", "result.xml"),
                TempDirectory = folder,
                LicenseKeys = new List<string>(),
                ReportGeneratorTypes = new[] { ReportOutputFormat.XML }
            };
            IAnalysisReport report = null;
            container.AnalysisCompleted += completed => report = completed;

            container.Run();

            Assert.Equal(new[] { "result-Inventory.html", "result-Metrics.html", "result-Rules.html", "result-Summary.html" },
                report.GeneratedReports.Select(generated => Path.GetFileName(generated.OutputFilename)).OrderBy(name => name));
            // The rules report shows the first finding of each check of the run, in rows naming the package.
            Assert.Equal(report.GetResultPackage().RuleNotifications.Select(notification => notification.CheckId).Distinct().Count(),
                Regex.Matches(File.ReadAllText(Path.Combine(folder, "out", "result-Rules.html")), "<td>sample.wsp</td>").Count);
        }
    }
}
