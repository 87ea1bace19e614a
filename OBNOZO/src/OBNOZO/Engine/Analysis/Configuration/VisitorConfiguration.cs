/*
 * Holds one rule's settings: its name, whether it is on, its severity, its option dictionary, and
 * its category, description and reference text. New instances start disabled with an empty option
 * dictionary, and CreateEnabled turns the flag on. Severity is taken from visitor metadata only
 * when it differs from the metadata default, and HasSeverity tells whether a severity other than
 * NotSpecified is stored. Instances compare equal by name, ignoring case.
 */
namespace OBNOZO.Engine.Analysis.Configuration
{
    #region

    using System;
    using System.Collections.Generic;

    using OBNOZO.Sdk;

    #endregion

    [Serializable]
    internal sealed class VisitorConfiguration
    {
        private string name;

        private bool enable;

        private Severity severity;

        private Dictionary<string,string> parameters;

        private string category;
        private string description;
        private string reference;

        /// <summary>
        /// Options start as an empty dictionary, so GetOptions returns null only after SetOptions
        /// is given null.
        /// </summary>
        internal VisitorConfiguration() {
            this.SetEnabled(false);
            this.SetOptions(new Dictionary<string, string>());
        }

        internal string GetName()
        {
            return this.name;
        }

        internal void SetName(string name)
        {
            this.name = name;
        }

        internal bool GetEnabled()
        {
            return this.enable;
        }

        internal void SetEnabled(bool enable)
        {
            this.enable = enable;
        }

        internal Severity GetSeverity()
        {
            return this.severity;
        }

        internal void SetSeverity(Severity severity)
        {
            this.severity = severity;
        }

        internal static VisitorConfiguration CreateEnabled()
        {
            var retVal = new VisitorConfiguration();
            retVal.SetEnabled(true);

            return retVal;
        }

        internal static VisitorConfiguration CreateDefault()
        {
            return new VisitorConfiguration();
        }

        /// <summary>
        /// NotSpecified marks that no severity was set; MapSeverity also yields it for any SDK
        /// value it does not map.
        /// </summary>
        internal bool HasSeverity()
        {
            return this.GetSeverity() != Severity.NotSpecified;
        }

        internal static Severity MapSeverity(OBNOZO.Sdk.Severity severity)
        {
            // Maps each SDK severity to the member of the same name; for example, CriticalWarning
            // gives CriticalWarning, and any other value gives NotSpecified.
            switch (severity)
            {
                case OBNOZO.Sdk.Severity.Warning:
                    return Severity.Warning;

                case OBNOZO.Sdk.Severity.CriticalWarning:
                    return Severity.CriticalWarning;

                case OBNOZO.Sdk.Severity.Information:
                    return Severity.Information;

                case OBNOZO.Sdk.Severity.Error:
                    return Severity.Error;

                case OBNOZO.Sdk.Severity.CriticalError:
                    return Severity.CriticalError;

                default:
                    return Severity.NotSpecified;
            }
        }

        internal void SetSeverityFromMetadata(VisitorMetadata visitorMetadata)
        {
            // When the metadata severity equals its default, the current severity is kept. For
            // example, Warning over a default of Warning changes nothing, while Error over a
            // default of Warning stores Error.
            if (visitorMetadata.Severity != visitorMetadata.DefaultSeverity)
            {
                this.SetSeverity(MapSeverity(visitorMetadata.Severity));
            }
        }

        public override bool Equals(object obj)
        {
            if (!(obj is VisitorConfiguration))
            {
                return false;
            }

            // Names are compared with InvariantCultureIgnoreCase, so Foo and FOO match; a null
            // name on this instance throws.
            return this.GetName().Equals(((VisitorConfiguration)obj).GetName(), StringComparison.InvariantCultureIgnoreCase);
        }

        internal Dictionary<string,string> GetOptions()
        {
            // Returns the stored dictionary itself, so changes made by callers are seen by this
            // instance.
            return this.parameters;
        }

        internal void SetOptions(Dictionary<string,string> parameters)
        {
            this.parameters = parameters;
        }

        internal string GetCategory()
        {
            return this.category;
        }

        internal void SetCategory(string category) {
            this.category = category;
        }

        internal string GetDescription()
        {
            return description;
        }

        internal void SetDescription(string description) {
            this.description = description;
        }

        internal string GetReference()
        {
            return reference;
        }

        internal void SetReference(string reference) {
            this.reference = reference;
        }
    }
}
