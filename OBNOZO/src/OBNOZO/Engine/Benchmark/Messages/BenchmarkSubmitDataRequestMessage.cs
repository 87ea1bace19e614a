/*
 * Request that submits one benchmark record and a fingerprint, together with the same identifying
 * strings as the other requests: version, member id, license and client. The data property takes a
 * BenchmarkData, the type CreateBenchmarkData returns. Serializing this message writes the record
 * and fingerprint as nested JSON objects, so its size grows with the number of rule, metric and
 * dependency entries.
 */
using System.Web.Script.Serialization;
using OBNOZO.Engine.PortableSerializer.Benchmark;

namespace OBNOZO.Engine.Benchmark.Messages
{
    /// <summary>
    /// Message for requesting the submission of the Organization metric data and the software fingerprint.
    /// </summary>
    public class BenchmarkSubmitDataRequestMessage
    {
        private string _version;

        public string version
        {
            get { return _version; }
            set { _version = value; }
        }

        private string _memberId;

        public string memberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }

        private string _license;

        public string license
        {
            get { return _license; }
            set { _license = value; }
        }

        private string _client;

        public string client
        {
            get { return _client; }
            set { _client = value; }
        }

        private BenchmarkData _data;

        public BenchmarkData data
        {
            get { return _data; }
            set { _data = value; }
        }

        private BenchmarkFingerprint _fingerprint;

        public BenchmarkFingerprint fingerprint
        {
            get { return _fingerprint; }
            set { _fingerprint = value; }
        }
    }
}
