/*
 * Carries the service's reply after a fingerprint is sent: whether the call succeeded, a status
 * text and whether the fingerprint was new. JavaScriptSerializer fills it through the implicit
 * parameterless constructor, matching JSON keys to these lower-case property names; absent keys
 * leave false or null.
 */
using System.Web.Script.Serialization;
using OBNOZO.Engine.Benchmark;
using OBNOZO.Engine.PortableSerializer.Benchmark;

namespace OBNOZO.Engine.Benchmark
{
    /// <summary>
    /// Message for the response of OBNOZO to the fingerprint component after it computed the software fingeprint and sent it.
    /// </summary>
    public class BenchmarkFingerprintMessage
    {
        private bool _success;

        public bool success
        {
            get { return _success; }
            set { _success = value; }
        }

        private string _status;

        public string status
        {
            get { return _status; }
            set { _status = value; }
        }

        private bool _isNewFingerprint;

        public bool isNewFingerprint
        {
            get { return _isNewFingerprint; }
            set { _isNewFingerprint = value; }
        }
    }
}
