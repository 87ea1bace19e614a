/*
 * A mutable bag of raw rule data that VisitorMetadata copies in its constructor. The constructor
 * fixes the default severity at Error and takes the names from the visitor's runtime type. Help,
 * VisitorTargetType and SchemaUrl are computed by reflection on every read, from the visitor's
 * type hierarchy and from the executing assembly's version.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;

namespace OBNOZO.Sdk
{
    public class VisitorMetadataInfo
    {
        private IVisitor visitor;
        public VisitorMetadataInfo(IVisitor visitor)
        {
            this.visitor = visitor;
            this.Severity = Severity.Error;
            Name = visitor.GetType().Name;
            FullName = visitor.GetType().FullName;
        }

        public string CheckId { get; set; }
        public string Description { get; set; }
        public string Message { get; set; }
        public ExternalLink[] ExternalLinks { get; set; }
        public ConfigValue[] ConfigValues { get; set; }
        public string DisplayName { get; set; }
        public string Name { get; set; }
        public string FullName { get; set; }

        public bool UnlimitedNumberOfNotifications { get; set; }

        private string help = null;
        public string Help
        {
            get
            {
                if (!String.IsNullOrEmpty(help))
                {
                    return help;
                }
                else
                {
                    string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    string root = "http://docs.analyzer.example/";
                    return root + "v" +
                           Assembly.GetExecutingAssembly().GetName().Version.Major +
                           "/" + CheckId + "_" + visitor.GetType().Name + ".html?version=" + version;
                }
            }
            set
            {
                help = value;
            }
        }

        public string Remarks { get; set; }

        public IVisitorGroup VisitorGroup
        {
            get;
            set;
        }

        /// <summary>
        /// The search starts at the visitor's immediate base type, so a visitor deriving from a
        /// generic base over T reports T's target name.
        /// </summary>
        public string VisitorTargetType
        {
            get
            {
                if (visitor.GetType().BaseType != null)
                {
                    return GetVisitorTargetType(visitor.GetType().BaseType);
                }
                else
                {
                    return "undefined";
                }
            }
        }

        /// <summary>
        /// Walks up the base types until one has generic arguments, then uses the first argument.
        /// That argument's XmlRoot element name takes precedence over its Description, and its
        /// plain type name is the last resort. If no type in the chain is generic, the result is
        /// "undefined".
        /// </summary>
        private string GetVisitorTargetType(Type type)
        {
            var genericArgs = type.GetGenericArguments();
            if (genericArgs.Length > 0)
            {
                var targetType = genericArgs[0];
                var xmlRootAttr = targetType.GetCustomAttributes(typeof(XmlRootAttribute), true);
                foreach (var item in xmlRootAttr)
                {
                    return ((XmlRootAttribute)item).ElementName;
                }
                var descriptionAttr = targetType.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), true);
                foreach (var item in descriptionAttr)
                {
                    return ((System.ComponentModel.DescriptionAttribute)item).Description;
                }
                return targetType.Name;
            }
            else
            {
                if (type.BaseType != null)
                {
                    return GetVisitorTargetType(type.BaseType);
                }
                else
                {
                    return "undefined";
                }
            }
        }

        public Severity Severity
        {
            get; set;
        }

        /// <summary>
        /// Unlike VisitorTargetType, only the immediate base type is inspected. The result is null
        /// when it isn't generic or when its first argument has no SchemaUrlAttribute.
        /// </summary>
        public string SchemaUrl
        {
            get
            {
                if (visitor.GetType().BaseType != null)
                {
                    var genericArgs = visitor.GetType().BaseType.GetGenericArguments();
                    if (genericArgs.Length > 0)
                    {
                        var schemaUrl = genericArgs[0].GetCustomAttributes(typeof(SchemaUrlAttribute), true);
                        foreach (var item in schemaUrl)
                        {
                            return ((SchemaUrlAttribute)item).Url;
                        }
                    }
                }
                return null;
            }
        }
        public string[] SharePointVersion { get; set; }
    }
}
