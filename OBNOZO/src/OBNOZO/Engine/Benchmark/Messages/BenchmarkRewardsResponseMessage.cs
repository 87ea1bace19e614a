/*
 * Reply to the rewards check: success and status describe the call, and data carries the reward
 * details. JSON keys map to these exact property names, so a response without a data key leaves
 * data null.
 */
using System.Linq;
using System.Web.Script.Serialization;
using OBNOZO.Engine.PortableSerializer.Benchmark;

namespace OBNOZO.Engine.Benchmark.Messages
{
    /// <summary>
    /// Message of the response from OBNOZO for the rewards check, which contains if the organization reached the highest level.
    /// </summary>
    public class BenchmarkRewardsResponseMessage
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

        private BenchmarkRewardData _data;

        public BenchmarkRewardData data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
}
