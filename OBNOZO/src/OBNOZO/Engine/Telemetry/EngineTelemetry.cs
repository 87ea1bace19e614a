/*
 * Fans usage events, metrics, exceptions and page views out to every ITelemetryService
 * implementation found in the folder beside this assembly, and flushes each provider after every
 * call. The static constructor runs once. It reads the on/off setting, loads the providers and
 * gives each one a user identifier: the licensing footprint, or else the first network adapter's
 * MAC address. Every public entry point returns at once when tracking is off. Otherwise it adds an
 * EngineVersion entry to the caller's dictionary and hooks an assembly resolver only while it
 * calls the providers. Provider failures are logged and never reach the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Resources;
using log4net;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Engine;

namespace OBNOZO.Engine.Telemetry
{
    public static class EngineTelemetry
    {
        #region Constructor

        static EngineTelemetry()
        {
            // The logger is created first and outside the try, so LogError still works if
            // everything after it fails.
            s_log = log4net.LogManager.GetLogger(typeof (EngineTelemetry));
            // The list starts empty so that, if loading throws, every Track method loops over
            // nothing instead of dereferencing null.
            s_providers = new List<ITelemetryService>();
            try
            {
                // If this throws, s_disabled stays false and the provider list stays empty, so
                // tracking calls still run but reach no provider.
                s_disabled = IsTrackingDisabled();
                s_providers = LoadTelemetryServices();

                string footprint = Tillstand.TillstandService.GetFootprint();
                // A null or empty footprint falls back to the adapter address; if that lookup also
                // fails, providers receive an empty string as the user.
                if(string.IsNullOrEmpty(footprint))
                {
                    footprint = GetMachineFingerprint();
                }

                foreach (var service in s_providers)
                {
                    // Each provider is set up in its own try, so one failing SetUser does not skip
                    // the providers after it.
                    try
                    {
                        service.SetUser(footprint);
                    }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// Queries WMI for network adapter configurations and returns the MACAddress of the first
        /// instance enumerated, breaking out after it. No adapters gives an empty string. A null
        /// MACAddress on that first adapter throws inside the try, which also yields an empty
        /// string.
        /// </summary>
        static string GetMachineFingerprint()
        {
            try
            {
                string macAddress = string.Empty;

                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                foreach (ManagementObject adapter in mc.GetInstances().OfType<ManagementObject>())
                {
                    if (macAddress == string.Empty)
                    {
                        macAddress = adapter.Properties["MACAddress"].Value.ToString();
                        break;
                    }
                }

                return macAddress;
            }
            catch { }
            return string.Empty;
        }

        #endregion

        #region Assembly loading

        /// <summary>
        /// Scans the folder holding this assembly for ITelemetryService types through VisitorLoader
        /// and materializes them into a list, so providers are created once and reused by every
        /// later call.
        /// </summary>
        private static List<ITelemetryService> LoadTelemetryServices()
        {
            string telemetryAssembliesLocation = GetAssemblyLocation();
            s_log.DebugFormat("Looking for IAnalyticsService in {0}", telemetryAssembliesLocation);
            var loader = new VisitorLoader<ITelemetryService>();
            return loader.GetInterfaces(telemetryAssembliesLocation, false).ToList();
        }

        #endregion

        #region Public Interface

        /// <summary>
        /// Mutates the caller's dictionary by adding EngineVersion before forwarding it. With a
        /// null dictionary that step throws inside its own catch, so the event is still sent, with
        /// null properties.
        /// </summary>
        internal static void TrackEvent(string eventName, IDictionary<string, string> properties)
        {
            if(s_disabled)
            {
                return;
            }

            AddEngineProperty(properties);

            try
            {
                // The resolver is attached only while providers run, so their dependencies are
                // looked up next to the requesting assembly without changing resolution for the
                // rest of the process. The per-service catches ensure the detach below is reached.
                AppDomain.CurrentDomain.AssemblyResolve += ResolveAssemblyLocation;
                foreach (var service in s_providers)
                {
                    try
                    {
                        service.TrackEvent(eventName, properties);
                        // Flushing after every call sends the data right away rather than waiting
                        // for a later Flush.
                        service.Flush();
                    }
                    catch (Exception e)
                    {
                        LogError(e);
                    }
                }
                AppDomain.CurrentDomain.AssemblyResolve -= ResolveAssemblyLocation;
            }
            catch (Exception ex) //catch all exceptions from telemetry service
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// CodeBase is a file URI. Taking its path and unescaping it turns sequences such as %20
        /// back into spaces, so a segment My%20Tools becomes My Tools before the directory name is
        /// taken.
        /// </summary>
        private static string GetAssemblyLocation()
        {
            var codebase = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            return Path.GetDirectoryName(Uri.UnescapeDataString(codebase.Path));
        }

        private static void LogError(Exception ex)
        {
            // The same message is logged for every operation, including failed tracking calls, so
            // only ex.Message tells them apart.
            s_log.ErrorFormat("Error loading external applicationInsights assemblies: {0}", ex.Message);
        }

        /// <summary>
        /// Passes no properties or metrics; TrackException replaces the null properties with a new
        /// dictionary so the engine version is still attached.
        /// </summary>
        public static void TrackAppCrash(Exception ex)
        {
            TrackException(ex, null, null);
        }

        internal static void TrackMetric(string metricName, double value, IDictionary<string, string> perfCounters)
        {
            if(s_disabled)
            {
                return;
            }

            // The performance-counter dictionary doubles as the property bag here, so it also
            // gains the EngineVersion entry.
            AddEngineProperty(perfCounters);

            try
            {
                AppDomain.CurrentDomain.AssemblyResolve += ResolveAssemblyLocation;
                foreach (var service in s_providers)
                {
                    try
                    {
                        service.TrackMetric(metricName, value, perfCounters);
                        service.Flush();
                    }
                    catch (Exception e)
                    {
                        LogError(e);
                    }
                }
                AppDomain.CurrentDomain.AssemblyResolve -= ResolveAssemblyLocation;
            }
            catch (Exception ex) //catch all exceptions from telemetry service
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// Adds the engine version only when the key is absent, so a caller-supplied EngineVersion
        /// is kept. Any failure, such as a null or read-only dictionary, is swallowed and the call
        /// goes on without the entry.
        /// </summary>
        private static void AddEngineProperty(IDictionary<string, string> properties)
        {
            try
            {
                if(properties.ContainsKey("EngineVersion"))
                {
                    return;
                }
                properties.Add("EngineVersion", EnvironmentInfo.GetEngineVersion());
            }
            catch { }
        }

        internal static void TrackException(Exception ex, IDictionary<string, string> properties, IDictionary<string, double> metrics)
        {
            if (s_disabled)
            {
                return;
            }

            // Only the properties get a default; metrics may reach providers as null.
            if (properties == null)
            {
                properties = new Dictionary<string, string>();
            }

            AddEngineProperty(properties);

            try
            {
                AppDomain.CurrentDomain.AssemblyResolve += ResolveAssemblyLocation;
                foreach (var service in s_providers)
                {
                    try
                    {
                        service.TrackException(ex, properties, metrics);
                        service.Flush();
                    }
                    catch (Exception e)
                    {
                        LogError(e);
                    }
                }
                AppDomain.CurrentDomain.AssemblyResolve -= ResolveAssemblyLocation;
            }
            catch (Exception exc) //catch all exceptions from telemetry service
            {
                LogError(exc);
            }
        }

        internal static void TrackEventAndMetrics(string eventName, IDictionary<string,string> properties, IDictionary<string, double> metrics)
        {
            if (s_disabled)
            {
                return;
            }

            // There is no null default here, unlike TrackException, so null properties reach
            // providers as null.
            AddEngineProperty(properties);

            try
            {
                AppDomain.CurrentDomain.AssemblyResolve += ResolveAssemblyLocation;
                foreach (var service in s_providers)
                {
                    try
                    {
                        service.TrackEventAndMetrics(eventName, properties, metrics);
                        service.Flush();
                    }
                    catch (Exception e)
                    {
                        LogError(e);
                    }
                }
                AppDomain.CurrentDomain.AssemblyResolve -= ResolveAssemblyLocation;
            }
            catch (Exception exc) //catch all exceptions from telemetry service
            {
                LogError(exc);
            }
        }

        /// <summary>
        /// Adds each source entry whose key the target lacks and leaves existing target values
        /// alone; a null source or target makes it a no-op. Example: source {a:1, b:2} copied into
        /// target {a:9} leaves target {a:9, b:2}.
        /// </summary>
        public static void CopyDictionary<T, S>(IDictionary<T,S> source, IDictionary<T,S> target)
        {
            if (source == null)
            {
                return;
            }

            if (target == null)
            {
                return;
            }

            foreach (var pair in source)
            {
                if (!target.ContainsKey(pair.Key))
                {
                    target.Add(pair.Key, pair.Value);
                }
            }
        }         

        /// <summary>
        /// Asks every provider to send buffered data, under the same off check, resolver hook and
        /// per-provider error handling as the tracking calls.
        /// </summary>
        public static void Flush()
        {
            if (s_disabled)
            {
                return;
            }

            try
            {
                AppDomain.CurrentDomain.AssemblyResolve += ResolveAssemblyLocation;
                foreach (var service in s_providers)
                {
                    try
                    {
                        service.Flush();
                    }
                    catch (Exception e)
                    {
                        LogError(e);
                    }
                }
                AppDomain.CurrentDomain.AssemblyResolve -= ResolveAssemblyLocation;
            }
            catch (Exception ex) //catch all exceptions from telemetry service
            {
                LogError(ex);
            }
        }

        #endregion

        #region Private Methods

        private static readonly ILog s_log;
        /// <summary>
        /// Written once by the static constructor; every public tracking method checks it first.
        /// </summary>
        private static bool s_disabled;
        private static List<ITelemetryService> s_providers;

        /// <summary>
        /// Returns the negation of the parsed TrackEngine setting; a missing, empty or unparsable
        /// value gives false. bool.TryParse ignores case, so "True" and "true" both parse to true.
        /// </summary>
        private static bool IsTrackingDisabled()
        {
            bool ret = false;

            string trackEngine = ConfigurationHelper.GetValue("TrackEngine");
            bool trackValue;
            if (!string.IsNullOrEmpty(trackEngine) && bool.TryParse(trackEngine, out trackValue))
            {
                ret = !trackValue;
            }

            return ret;
        }

        /// <summary>
        /// Tracks a new page view in the application process.
        /// </summary>
        public static void TrackPageView(string page)
        {
            // Page views skip AddEngineProperty because no dictionary is passed.
            if (s_disabled)
            {
                return;
            }

            try
            {
                AppDomain.CurrentDomain.AssemblyResolve += ResolveAssemblyLocation;
                foreach (var service in s_providers)
                {
                    try
                    {
                        service.TrackPageView(page);
                        service.Flush();
                    }
                    catch (Exception e)
                    {
                        LogError(e);
                    }
                }
                AppDomain.CurrentDomain.AssemblyResolve -= ResolveAssemblyLocation;
            }
            catch (Exception ex) //catch all exceptions from telemetry service
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// Looks for the requested simple name plus ".dll" in the folder of the requesting
        /// assembly, or of this assembly when the runtime names none. Example: a request for "Foo,
        /// Culture=neutral, PublicKeyToken=null" checks for Foo.dll in that folder.
        /// </summary>
        private static Assembly ResolveAssemblyLocation(object sender, ResolveEventArgs args)
        {
            Assembly a = args.RequestingAssembly ?? Assembly.GetExecutingAssembly();

            var name = new AssemblyName(args.Name);
            string codeBase = a.Location;
            // An assembly loaded from bytes has an empty Location, leaving no folder to search, so
            // the full requested name is handed to Assembly.Load.
            if(string.IsNullOrEmpty(codeBase))
            {
                return Assembly.Load(args.Name);
            }

            string directory = Path.GetDirectoryName(codeBase);
            string assemblyPath = Path.Combine(directory, name.Name + ".dll");
            if(File.Exists(assemblyPath))
            {
                try
                {
                    return Assembly.LoadFrom(assemblyPath);
                }
                catch{}
            }
            // Returning null, including when LoadFrom fails, leaves the load failure to the
            // runtime.
            return null;
        }
        #endregion
    }
}
