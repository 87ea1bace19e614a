/*
 * Stand-in for the maker's benchmark service that BenchmarkClient posts JSON to, one path a
 * function (join, signoff, userdata, globalmetadata, rewarddata, checkfingerprint, submit,
 * onlylog). It accepts and records every request and confirms it with success. A join gets a new
 * member id, and a fingerprint check tells whether the same solution hashes came before.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace StandInServers
{
    public class BenchmarkServer : HttpStandIn
    {
        private readonly HashSet<string> knownFingerprints = new HashSet<string>();
        private readonly JavaScriptSerializer serializer = new JavaScriptSerializer();

        public BenchmarkServer(int port) : base(port)
        {
        }

        protected override string Answer(string pathAndQuery, string body)
        {
            var answer = new Dictionary<string, object>() { { "success", true }, { "status", "recorded" } };
            if (pathAndQuery.EndsWith("/join"))
            {
                answer["memberId"] = Guid.NewGuid().ToString("N");
            }
            else if (pathAndQuery.EndsWith("/checkfingerprint"))
            {
                var request = serializer.Deserialize<Dictionary<string, object>>(body);
                var fingerprint = request["fingerPrint"] as Dictionary<string, object>;
                var hashes = fingerprint?["solutionHashes"] as ArrayList;
                answer["isNewFingerprint"] = knownFingerprints.Add(hashes == null ? string.Empty : string.Join(",", hashes.ToArray()));
            }
            return serializer.Serialize(answer);
        }
    }
}
