/*
 * Wraps the service's reply for global benchmark figures: a success flag, a status text and the
 * global metadata in data. Deserialization creates it with the implicit constructor and sets each
 * property by JSON key, so data stays null when that key is missing.
 */
using System.Linq;
using System.Web.Script.Serialization;
using OBNOZO.Engine.PortableSerializer.Benchmark;

namespace OBNOZO.Engine.Benchmark.Messages
{
    /// <summary>
    /// Message of the response from OBNOZO, which contains the global metric (which are computed from all submitted organization metrics over all organizations using OBNOZO)
    /// </summary>
    public class BenchmarkGlobalMetadataResponseMessage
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

        private BenchmarkGlobalMetadata _data;

        public BenchmarkGlobalMetadata data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
}
