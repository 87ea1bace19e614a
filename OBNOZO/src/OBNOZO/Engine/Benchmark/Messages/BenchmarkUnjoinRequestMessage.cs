/*
 * Request to leave the benchmark, carrying version, member id, license and client as strings. It
 * has the same four properties as the rewards and user-status requests but is a separate type, so
 * a change to one does not reach the others.
 */
using System.Web.Script.Serialization;
using OBNOZO.Engine.PortableSerializer.Benchmark;

namespace OBNOZO.Engine.Benchmark.Messages
{
    /// <summary>
    /// Message for requesting the Unjoin event.
    /// </summary>
    public class BenchmarkUnjoinRequestMessage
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
    }
}
