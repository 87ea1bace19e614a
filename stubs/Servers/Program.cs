/*
 * Starts the stand-in servers on this machine, at the ports the program's settings name
 * (activation server list 18080, activation 18081, version check 18082, benchmark 18083,
 * telemetry 18084), prints each request they receive, and runs until it is stopped (Ctrl+C). The
 * one argument is the version number that the version-check stand-in answers.
 */
using System;
using System.Threading;

namespace StandInServers
{
    public static class Program
    {
        public const int ActivationListPort = 18080;
        public const int ActivationPort = 18081;
        public const int VersionCheckPort = 18082;
        public const int BenchmarkPort = 18083;
        public const int TelemetryPort = 18084;

        public static void Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("Usage: StandInServers.exe <newest version, e.g. 99.0.0.0>");
                return;
            }
            using (new ActivationListServer(ActivationListPort, new[] { "127.0.0.1:" + ActivationPort }))
            using (new ActivationServer(ActivationPort))
            using (new VersionCheckServer(VersionCheckPort, args[0]))
            using (new BenchmarkServer(BenchmarkPort))
            using (new TelemetryServer(TelemetryPort))
            {
                Console.WriteLine("Stand-in servers listening on 127.0.0.1, ports {0} to {1}. Ctrl+C stops them.", ActivationListPort, TelemetryPort);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
