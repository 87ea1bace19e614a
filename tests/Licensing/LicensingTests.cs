/*
 * Exercises the licence, activation, version-check, benchmark and telemetry code against local
 * servers from StandInServers. Each server is opened in a using block on its port from
 * StandInServers.Program and closed when its test ends. The constructor writes one unreadable
 * licence file into a fresh temporary folder for the licence and activation tests, and Dispose
 * deletes that folder. Asynchronous results are awaited through a ManualResetEvent or the server's
 * own wait, bounded by the shared Timeout, so a silent server fails the test instead of hanging
 * it. Each test checks what the server received as well as what the client returned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using OBNOZO.Engine.Benchmark;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Engine.Telemetry;
using OBNOZO.Engine.Tillstand;
using OBNOZO.Engine.VersionCheck;
using StandInServers;
using Xunit;

namespace OBNOZO.Tests.Licensing
{
    /// <summary>
    /// Licence files, activation, version check, benchmark and telemetry. The servers are the
    /// stand-ins of stubs/Servers, at the addresses the program's settings (OBNOZO.Engine.dll.config,
    /// ApplicationInsights.config) name on this machine.
    /// </summary>
    public class LicensingTests : IDisposable
    {
        /// <summary>
        /// Upper bound for every wait; WaitOne returns false once it passes, and the assertion then
        /// fails.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);
        private readonly string folder = Path.Combine(Path.GetTempPath(), "obnozo-lic-" + Guid.NewGuid().ToString("N").Substring(0, 8));
        private readonly string invalidLicense;

        public LicensingTests()
        {
            Directory.CreateDirectory(folder);
            invalidLicense = Path.Combine(folder, "invalid.lic");
            // The text opens like a PEM certificate but has no valid body, so GetLicenses lists
            // the file yet finds no valid licence in it.
            File.WriteAllText(invalidLicense, "-----BEGIN CERTIFICATE-----not a licence");
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void InvalidLicenceFileIsListedWithTheValidatorsReasonAndIsNotSaved()
        {
            var licenses = TillstandService.GetLicenses(folder);

            Assert.Equal(new[] { invalidLicense }, licenses.Keys);
            Assert.Equal("No valid license was found.", licenses[invalidLicense].LicenseTitle);
            // Saving a rejected licence throws and writes nothing: afterwards the folder still
            // holds only the original file.
            var error = Assert.Throws<Exception>(() => TillstandService.SaveLicenses("another licence", folder));
            Assert.StartsWith("Uh-oh. An invalid license was submitted", error.Message);
            Assert.Equal(new[] { invalidLicense }, Directory.GetFiles(folder));
        }

        [Fact]
        public void ActivationOfAnInvalidLicenceAsksTheServerForTheTimeAndIsRefused()
        {
            using (var serverList = new ActivationListServer(StandInServers.Program.ActivationListPort, new[] { "127.0.0.1:" + StandInServers.Program.ActivationPort }))
            using (var server = new ActivationServer(StandInServers.Program.ActivationPort))
            {
                // With no licence files the state is InvalidLicense, and the activation server
                // receives nothing.
                Assert.Equal(ActivationState.InvalidLicense, ActivationService.CheckActivationState(new List<string>()));
                Assert.Empty(server.ReceivedMethods);

                // With a licence file, the client asks the list server once for an activation
                // address and then sends the activation server one request whose method byte is 2.
                var state = ActivationService.CheckActivationState(new List<string> { invalidLicense }, "someone@example.com");

                Assert.Equal(ActivationState.InvalidLicense, state);
                Assert.Single(serverList.Received);
                Assert.Equal(new byte[] { 2 }, server.ReceivedMethods);
                // An invalid licence yields an empty activation string rather than an exception.
                Assert.Equal(string.Empty, ActivationService.ActivationString(new List<string> { invalidLicense }));
            }
        }

        [Fact]
        public void VersionCheckReportsTheNewerVersionTheServerAnswers()
        {
            using (var server = new VersionCheckServer(StandInServers.Program.VersionCheckPort, "99.1.0.0"))
            {
                Version newest = null;
                bool newer = false;
                string failure = null;
                var done = new ManualResetEvent(false);
                // Results arrive through events; both handlers set done, so WaitOne returns
                // whichever way the check ends.
                var checker = new VersionChecker(null, true, null);
                checker.GetNewestVersionCompleted += (version, notify) => { newest = version; newer = notify; done.Set(); };
                checker.GetNewestVersionFailed += message => { failure = message; done.Set(); };

                checker.CheckVersion();

                Assert.True(done.WaitOne(Timeout));
                Assert.Null(failure);
                Assert.Equal(new Version(99, 1, 0, 0), newest);
                Assert.True(newer);
                // The request query holds the installed version, a tool parameter and the
                // licenseID flag.
                Assert.Contains(server.Received, request => request.StartsWith("/versioncheck/check.php?currentversion=" + VersionChecker.InstalledVersion + "&tool=") && request.Contains("&licenseID=true"));
            }
        }

        [Fact]
        public void VersionCheckReportsAFailureWhenTheServerAnswersNoVersion()
        {
            // The server answers with text that is not a version, which the checker turns into the
            // E003 failure message with that text appended.
            using (new VersionCheckServer(StandInServers.Program.VersionCheckPort, "Service unavailable"))
            {
                string failure = null;
                var done = new ManualResetEvent(false);
                var checker = new VersionChecker(null, true, null);
                checker.GetNewestVersionCompleted += (version, notify) => done.Set();
                checker.GetNewestVersionFailed += message => { failure = message; done.Set(); };

                checker.CheckVersion();

                Assert.True(done.WaitOne(Timeout));
                Assert.Equal("OBNOZO-E003: Version check failed: Service unavailable", failure);
            }
        }

        [Fact]
        public void BenchmarkSubmissionCarriesTheStatisticsAndFingerprintOfTheResult()
        {
            // The fingerprint hashes the files of the application's content folder that match a
            // hidden pattern, whose token is the file name here.
            string content = Path.Combine(folder, OBNOZO.Engine.Constants.CONTENT_FOLDER_NAME);
            Directory.CreateDirectory(content);
            File.WriteAllText(Path.Combine(content, "S2070533070"), "<Elements />");
            // One source file gives NumberOfSolutions 1, and the two notifications of SPC1 give
            // that rule's entry a Count of 2.
            var result = new OBNOZOAnalysisResult
            {
                VersionNumber = "1.0.0.0",
                AnalyzedElements = 12,
                AppliedRuleVisitors = 1,
                SourceFiles = new[] { new SerializedSourceFileViewModel("/in/package.wsp") },
                RuleVisitors = new[] { new SerializedRuleVisitor { CheckId = "SPC1", Name = "Rule one", IsEnabled = true } },
                RuleNotifications = new[] { new SerializedRuleNotification { CheckId = "SPC1" }, new SerializedRuleNotification { CheckId = "SPC1" } }
            };

            using (var server = new BenchmarkServer(StandInServers.Program.BenchmarkPort))
            {
                // The metadata dictionary is sent as a list of code/value pairs in the JSON body.
                var reply = new BenchmarkClient().SubmitBenchmarkData(result, folder, new Dictionary<string, string> { { "industry", "test" } });

                Assert.True(reply.success);
                // Exactly one request reaches the server; the recorded text starts with the path,
                // followed by the JSON body.
                string request = Assert.Single(server.Received);
                Assert.StartsWith("/benchmark/submit ", request);
                Assert.Contains("\"NumberOfSolutions\":1,", request);
                Assert.Contains("\"Entries\":[{\"CheckId\":\"SPC1\",\"Name\":\"Rule one\",\"Category\":\"\",\"Count\":2,", request);
                Assert.Contains("\"solutionHashes\":[", request);
                Assert.Contains("\"analyzedElements\":12,", request);
                Assert.Contains("\"metadata\":[{\"code\":\"industry\",\"value\":\"test\"}]", request);
            }
        }

        [Fact]
        public void TelemetryEventReachesTheServerThroughTheApplicationInsightsProvider()
        {
            using (var server = new TelemetryServer(StandInServers.Program.TelemetryPort))
            {
                // The measurements arrive as their own JSON map, and an EngineVersion property
                // appears in the item even though the call passes none.
                EngineTelemetry.TrackEventAndMetrics("LicensingTestEvent", new Dictionary<string, string> { { "Settings", "none" } }, new Dictionary<string, double> { { "Inputs", 2 } });

                // The request may arrive after the call returns, so the test waits for it before
                // reading Received.
                Assert.True(server.WaitForRequests(1, Timeout));
                string item = server.Received.First(request => request.Contains("LicensingTestEvent"));
                Assert.StartsWith("/v2/track ", item);
                Assert.Contains("\"measurements\":{\"Inputs\":2}", item);
                Assert.Contains("\"EngineVersion\":\"", item);
            }
        }
    }
}
