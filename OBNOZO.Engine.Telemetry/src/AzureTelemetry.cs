/*
 * Sends usage telemetry through one Application Insights TelemetryClient that the constructor
 * creates and configures. The constructor stamps the client context with a new session GUID, the
 * OS version string, a device model and the executing assembly's version, so every later Track
 * call carries them. Each Track method and Flush forward to the client and return true, or return
 * false without sending when the client is null. SetUser attaches a user id to data tracked after
 * the call.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.ApplicationInsights;


namespace OBNOZO.Engine.Telemetry
{
    public class AzureTelemetry : OBNOZO.Sdk.Engine.ITelemetryService
    {
        TelemetryClient _client;

        public AzureTelemetry()
        {
            _client = new TelemetryClient();
            _client.InstrumentationKey = g.k7;

            // A new GUID per instance, so each AzureTelemetry object reports as its own session.
            _client.Context.Session.Id = Guid.NewGuid().ToString();
            _client.Context.Device.OperatingSystem = Environment.OSVersion.ToString();
            _client.Context.Device.Model = GetDeviceModel();
            _client.Context.Component.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Takes the user's domain name and, unless it starts with the given prefix, appends a
        /// separator and the machine name. Any exception returns a fixed fallback, so the
        /// constructor never fails here.
        /// </summary>
        private string GetDeviceModel()
        {
            try
            {
                string model = MachineNames.GetUserDomainName();
                if (!model.StartsWith(g.k5))
                {
                    model += g.k6 + MachineNames.GetMachineName();
                }
                return model;
            }
            catch { }
            return g.k4;
        }



        public bool TrackEvent(string eventName, IDictionary<string, string> properties = null)
        {
            if (_client == null)
                return false;

            _client.TrackEvent(eventName, properties);

            return true;
        }

        /// <summary>
        /// Crashes take the same exception path, with no extra properties or metrics.
        /// </summary>
        public bool TrackAppCrash(Exception ex)
        {
            return TrackException(ex, null, null);
        }

        public bool TrackMetric(string name, double value, IDictionary<string, string> properties = null)
        {
            if (_client == null)
                return false;

            _client.TrackMetric(name, value, properties);

            return true;
        }



        public bool TrackException(Exception exception, IDictionary<string, string> properties = null, IDictionary<string, double> metrics = null)
        {
            if (_client == null)
                return false;

            _client.TrackException(exception, properties, metrics);

            return true;
        }

        public bool TrackEventAndMetrics(string name, IDictionary<string, string> properties = null, IDictionary<string, double> metrics = null)
        {
            if (_client == null)
                return false;

            _client.TrackEvent(name, properties, metrics);

            return true;
        }

        /// <summary>
        /// Sends buffered items at once instead of waiting for the client's own batching.
        /// </summary>
        public bool Flush()
        {
            if (_client == null)
                return false;

            _client.Flush();

            return true;
        }



        public bool TrackPageView(string page)
        {
            if (_client == null)
                return false;

            _client.TrackPageView(page);

            return true;
        }

        public void SetUser(string footprint)
        {
            if (_client == null)
                return;

            _client.Context.User.Id = footprint;
        }
    }
}
