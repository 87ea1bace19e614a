/*
 * Reply after a data submission, holding only a success flag and a status text; deserialization
 * sets them from keys named exactly success and status, otherwise they stay false and null.
 */
using System.Linq;
using System.Web.Script.Serialization;
using OBNOZO.Engine.PortableSerializer.Benchmark;

namespace OBNOZO.Engine.Benchmark.Messages
{
    /// <summary>
    /// Message of the response from OBNOZO after successful submitting org metrics and software fingerprint.
    /// </summary>
    public class BenchmarkSubmitDataResponseMessage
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
    }
}
