/*
 * Stand-in for the Application Insights ingestion endpoint that AzureTelemetry's client sends to
 * (ApplicationInsights.config points the client at it). It accepts and records each batch, one
 * JSON item a line, and answers that every item was accepted.
 */
using System;

namespace StandInServers
{
    public class TelemetryServer : HttpStandIn
    {
        public TelemetryServer(int port) : base(port)
        {
        }

        protected override string Answer(string pathAndQuery, string body)
        {
            int items = body.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
            return "{\"itemsReceived\":" + items + ",\"itemsAccepted\":" + items + ",\"errors\":[]}";
        }
    }
}
