/*
 * Stand-in for the maker's web page that lists the activation servers (LicenseManager reads it
 * before it connects). It answers every request with the server addresses it was given, joined by
 * "<br>" as the engine splits them, and records the request.
 */
using System.Collections.Generic;

namespace StandInServers
{
    public class ActivationListServer : HttpStandIn
    {
        private readonly string servers;

        public ActivationListServer(int port, IEnumerable<string> servers) : base(port)
        {
            this.servers = string.Join("<br>", servers);
        }

        protected override string Answer(string pathAndQuery, string body)
        {
            return servers;
        }
    }
}
