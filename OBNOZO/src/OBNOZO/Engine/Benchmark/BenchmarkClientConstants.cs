/*
 * Where BenchmarkClient finds the benchmark service: the service address that each function name
 * is appended to and the portal page, both read from the engine's settings (BenchmarkUrl,
 * BenchmarkHomeUrl), and the setting name under which the member id is kept.
 */
using OBNOZO.Sdk;

namespace OBNOZO.Engine.Benchmark
{
    public static class BenchmarkClientConstants
    {
        public static readonly string BENCHMARK_URL = ConfigurationHelper.GetValue("BenchmarkUrl");
        public static readonly string BENCHMARK_HOMEURL = ConfigurationHelper.GetValue("BenchmarkHomeUrl");
        public const string BENCHMARK_MEMBERID_KEY = "BenchmarkMemberId";
    }
}
