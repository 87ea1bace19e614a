/*
 * An attribute that a visitor class carries to declare its rule metadata. The group type passed to
 * the constructor is instantiated right away. Links and ConfigValues are flat arrays of
 * alternating pairs that the Get methods turn into objects. TryGetResource fills in missing text
 * from resources embedded in the visitor's assembly, keyed by CheckId and visitor type name.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Resources;
using OBNOZO.Sdk.Utilities;
using System.Reflection;
using System.IO;

namespace OBNOZO.Sdk
{
    /// <summary>
    ///     Describes the metadata of a visitor class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class VisitorMetadataAttribute : Attribute
    {
        /// <summary>
        ///     Initializes a new instance of VisitorMetadataAttribute
        /// </summary>
        public VisitorMetadataAttribute(Type group)
        {
            // Activator.CreateInstance needs a public parameterless constructor, and a type that
            // isn't an IVisitorGroup fails the cast with InvalidCastException. A new group
            // instance is made each time reflection materialises the attribute.
            VisitorGroup = (IVisitorGroup)Activator.CreateInstance(group);
            DefaultSeverity = Severity.Error;
        }

        /// <summary>
        ///     Gets and sets the CheckId value in the attribute instance
        /// </summary>
        public string CheckId
        {
            get;
            set;
        }

        /// <summary>
        ///     Gets and sets the DisplayName value in the attribute instance
        /// </summary>
        public string DisplayName
        {
            get;
            set;
        }

        /// <summary>
        ///     Gets and sets any additional description text in the attribute
        ///     instance (optional)
        /// </summary>
        public string Description
        {
            get;
            set;
        }

        /// <summary>
        ///     Gets and sets any additional Help URL values in the attribute instance
        /// </summary>
        public string Help { get; set; }


        /// <summary>
        ///     Gets and sets the message text in the attribute instance
        /// </summary>
        public string Message
        {
            get;
            set;
        }


        /// <summary>
        ///     Gets and sets the default severity
        /// </summary>
        public Severity DefaultSeverity
        {
            get;
            set;
        }

        public IVisitorGroup VisitorGroup
        {
            get;
            set;
        }

        public string[] SharePointVersion
        {
            get;
            set;
        }

        public string Remarks
        {
            get;
            set;
        }

        public string[] Links
        {
            get;
            set;
        }

        public string[] ConfigValues
        {
            get;
            set;
        }

        /// <summary>
        /// Entries alternate title, then URL: {"Docs","u1","Blog","u2"} gives two links. A trailing
        /// title without a URL is dropped, and null gives an empty array.
        /// </summary>
        public ExternalLink[] GetExternalLinks()
        {
            if (Links == null)
            {
                return new ExternalLink[] { };
            }

            List<ExternalLink> result = new List<ExternalLink>();
            string title = null;
            string url = null;
            bool isTitle = false;
            foreach (var link in Links)
            {
                if (!isTitle)
                {
                    title = link;
                    isTitle = true;
                }
                else if (isTitle)
                {
                    url = link;
                    result.Add(new ExternalLink() { Title = title, Url = url });
                    isTitle = false;
                }
            }
            return result.ToArray();      
        }

        /// <summary>
        /// Entries alternate name, then description, pairing the same way as GetExternalLinks; an
        /// odd final name is dropped.
        /// </summary>
        public ConfigValue[] GetConfigValues()
        {
            if (ConfigValues == null)
            {
                return new ConfigValue[] { };
            }

            List<ConfigValue> result = new List<ConfigValue>();
            string name = null;
            string description = null;
            bool isName = false;
            foreach (var value in ConfigValues)
            {
                if (!isName)
                {
                    name = value;
                    isName = true;
                }
                else if (isName)
                {
                    description = value;
                    result.Add(new ConfigValue() { Name = name, Description = description });
                    isName = false;
                }
            }
            return result.ToArray();      
        }

        public bool UnlimitedNumberOfNotifications { get; set; }

        /// <summary>
        /// Text that is already set is returned unchanged. A missing CheckId or visitor also
        /// returns currentText as it is, which may be null. Otherwise the first manifest resource
        /// whose name ends, ignoring case, with "{checkId}_{TypeName}.{prefix}.html" or ".txt" is
        /// read whole. For example, "SPC1", FooVisitor and prefix "Help" look for
        /// "SPC1_FooVisitor.Help.html". Any exception is swallowed, and no match gives "".
        /// </summary>
        internal string TryGetResource(string prefix, IVisitor visitor, string checkId, string currentText)
        {
            if (!string.IsNullOrEmpty(currentText))
            {
                return currentText;
            }
            if (string.IsNullOrEmpty(checkId))
            {
                return currentText;
            }
            if (visitor == null)
            {
                return currentText;
            }

            try
            {
                var searchFor = checkId + "_" + visitor.GetType().Name;
                var fileName = searchFor + "." + prefix + ".html";
                var fileNameText = searchFor + "." + prefix + ".txt";
                var assembly = visitor.GetType().Assembly;
                // Manifest names carry a namespace and folder prefix, which is why an EndsWith
                // match is used instead of equality.
                foreach (var resource in assembly.GetManifestResourceNames())
                {
                    if (resource.EndsWith(fileName, StringComparison.InvariantCultureIgnoreCase) ||
                        resource.EndsWith(fileNameText, StringComparison.InvariantCultureIgnoreCase))
                    {
                        using (Stream stream = assembly.GetManifestResourceStream(resource))
                        {
                            if (stream != null)
                            {
                                using (StreamReader reader = new StreamReader(stream))
                                {
                                    return reader.ReadToEnd();
                                }
                            }
                        }

                    }
                }
            }
            catch
            {
            }
            return "";
        }
    }
}
