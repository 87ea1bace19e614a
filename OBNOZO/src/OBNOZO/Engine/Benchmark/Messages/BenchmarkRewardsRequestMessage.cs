/*
 * Request sent to ask whether a member has reached the top reward level, identified by version,
 * member id, license and client. All four are plain strings with no validation here; whatever is
 * set, including null, is written under the matching lower-case JSON key.
 */
using System.Web.Script.Serialization;
using OBNOZO.Engine.PortableSerializer.Benchmark;

namespace OBNOZO.Engine.Benchmark.Messages
{
    /// <summary>
    /// Message for requesting the check if a given organization reached the highest level.
    /// </summary>
    public class BenchmarkRewardsRequestMessage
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
