/*
 * Holds what is sent along with a computed fingerprint: the member id, version, client and the
 * fingerprint object itself. The lower-case property names become the JSON keys when
 * JavaScriptSerializer writes it, so renaming a property changes the wire format; unset strings
 * and the fingerprint serialize as null.
 */
using System.Linq;
using System.Web.Script.Serialization;
using OBNOZO.Engine.Benchmark;
using OBNOZO.Engine.PortableSerializer.Benchmark;


namespace OBNOZO.Engine.Benchmark
{
    /// <summary>
    /// Message for sending the software fingerprint to OBNOZO from the fingerprint component running on the engine machine.
    /// </summary>
    public class BenchmarkFingerprintSendMessage
    {
        private string _memberId;

        public string memberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }

        private string _version;

        public string version
        {
            get { return _version; }
            set { _version = value; }
        }

        private BenchmarkFingerprint _fingerPrint;

        public BenchmarkFingerprint fingerPrint
        {
            get { return _fingerPrint; }
            set { _fingerPrint = value; }
        }

        private string _client;

        public string client
        {
            get { return _client; }
            set { _client = value; }
        }
    }
}
