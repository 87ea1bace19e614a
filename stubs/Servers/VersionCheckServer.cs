/*
 * Stand-in for the maker's update server that VersionChecker asks for the newest version. It
 * answers every request with the version number it was given when started, and records the query
 * the engine sent (installed version, tool, licence footprint, device id).
 */
namespace StandInServers
{
    public class VersionCheckServer : HttpStandIn
    {
        private readonly string newestVersion;

        public VersionCheckServer(int port, string newestVersion) : base(port)
        {
            this.newestVersion = newestVersion;
        }

        protected override string Answer(string pathAndQuery, string body)
        {
            return newestVersion;
        }
    }
}
