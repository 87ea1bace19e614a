/*
 * Request for a member's report status, carrying version, member id, license and client. The
 * properties are plain field-backed strings with no checks, and their lower-case names are the
 * JSON keys JavaScriptSerializer writes, so unset values go out as null.
 */
using System.Web.Script.Serialization;
using OBNOZO.Engine.PortableSerializer.Benchmark;

namespace OBNOZO.Engine.Benchmark.Messages
{
    /// <summary>
    /// Message for requesting specified report status
    /// </summary>
    public class BenchmarkUserStatusRequestMessage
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
