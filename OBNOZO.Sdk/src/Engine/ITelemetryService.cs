/*
 * Telemetry contract in which events, metrics, exceptions, crashes and page views are tracked by
 * calls that each return a bool. The optional property and metric dictionaries default to null.
 * SetUser sets a user footprint and returns nothing.
 */
using System;
using System.Collections.Generic;

namespace OBNOZO.Sdk.Engine
{
    public interface ITelemetryService
    {
        bool TrackEvent(string eventName, IDictionary<string, string> properties = null);
        bool TrackAppCrash(Exception ex);
        bool TrackMetric(string name, double value, IDictionary<string, string> properties = null);
        bool TrackException(Exception exception, IDictionary<string, string> properties = null, IDictionary<string, double> metrics = null);
        bool TrackEventAndMetrics(string name, IDictionary<string, string> properties = null, IDictionary<string, double> metrics = null);
        bool Flush();
        bool TrackPageView(string page);
        void SetUser(string footprint);
    }
}
