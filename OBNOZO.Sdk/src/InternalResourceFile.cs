/*
 * Loads a .resx file into a name-to-value dictionary and works out its locale from the file name.
 * The constructor reads lowercase "data"/"value" entries and, when none are found, retries with
 * capitalized "Data"/"Name"/"Value". It then always runs SetInternalValues, which splits a
 * trailing locale suffix off the base name. Parse errors propagate unless ignoreException is set,
 * in which case the file keeps whatever entries were assigned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Xml;
using System.Xml.Linq;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Sdk
{
    [Category("Resource Files")]
    [Description("Resource File")]
    [DependencyInformation(CanContainElements = false,OmitElementInTree = false)]
    public class InternalResourceFile
    {
        public  string FullPathToResxFile { get; }

        public  string FilenameWithoutExtension { get; }

        public  bool IsDefaultResxFile { get; private set; }

        public  bool IsFeatureResource => !String.IsNullOrEmpty(FeatureName);

        public  string SolutionName { get;  private set; }

        public  string FeatureName { get; }

        public  Dictionary<string, string> Entries { get; private set; }

        /// <summary>
        /// Entries is set to an empty dictionary first, so it is never null even when loading fails
        /// and exceptions are ignored.
        /// </summary>
        public InternalResourceFile(string fullPathToResxFile,string solutionName,string featureName,bool ignoreException=false)
        {
            Entries = new Dictionary<string, string>();
            SolutionName = solutionName;
            FeatureName = featureName;
            FullPathToResxFile = fullPathToResxFile;
            FilenameWithoutExtension = Path.GetFileNameWithoutExtension(FullPathToResxFile);
            try
            {
                // DTDs are parsed, but with no XmlResolver, external resources are not fetched.
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Parse, XmlResolver = null, IgnoreWhitespace = true };
                XDocument x;
                using (var stream = LongFilenameHelper.OpenRead(FullPathToResxFile))
                using (var reader = XmlReader.Create(stream, settings))
                    x = XDocument.Load(reader);
                // A data element without a name attribute or value child throws a
                // NullReferenceException, which the catch below handles.
                var entriesEnumerable = x.Descendants("data").Select(item => new
                {
                    Name = item.Attribute("name").Value,
                    Value = item.Element("value").Value,
                });
                // Duplicate names are reduced with DistinctBy before ToDictionary, which would
                // otherwise throw on a repeated key.
                Entries = entriesEnumerable.Select(item => new
                {
                    item.Name,
                    item.Value,
                }).DistinctBy(p => p.Name).ToDictionary(item=>item.Name,item=>item.Value);
                // The capitalized retry runs only when the lowercase pass found no entries at all.
                if(Entries.Count==0)//Simple resx is usually lowercase
                {
                    entriesEnumerable = x.Descendants("Data").Select(item => new
                    {
                        Name = item.Attribute("Name").Value,
                        Value = item.Element("Value").Value,
                    });

                    Entries = entriesEnumerable.Select(item => new
                    {
                        item.Name,
                        item.Value,
                    }).DistinctBy(p => p.Name).ToDictionary(item => item.Name, item => item.Value);
                }
            }
            catch
            {
                // With ignoreException set, a failure leaves Entries as empty or as already
                // filled, and locale detection still runs.
                if (!ignoreException)
                    throw;
            }
            SetInternalValues();
        }

        public string FileNameWithoutLocale { get; private set; }
        /// <summary>
        /// Joins with a backslash, so the result is a Windows-style path without extension or
        /// locale.
        /// </summary>
        public string FullPathWithoutLocale => LongFilenameHelper.GetDirectoryName(FullPathToResxFile) + "\\" + FileNameWithoutLocale;
        public string Locale { get; private set; }

        /// <summary>
        /// Defaults to the whole name as a default file with locale "default". "Resource.de"
        /// (length 11, last dot 8) gives 11 - 8 = 3, so the locale is "de". "Resource.nl-nl"
        /// (length 14, dot 8, dash 11) gives 6 and 3, so the locale is "nl-nl". "My.Resources"
        /// gives 10 and stays default.
        /// </summary>
        private void SetInternalValues()
        {
            this.FileNameWithoutLocale = this.FilenameWithoutExtension;
            this.Locale = "default";
            this.IsDefaultResxFile = true;
            if (FilenameWithoutExtension.Contains("."))
            {
                var iDot = FilenameWithoutExtension.LastIndexOf('.');
                var iDash = FilenameWithoutExtension.LastIndexOf('-');// Resource.nl-nl.resx
                var size = FilenameWithoutExtension.Length;
                if (size - iDot == 3)//only locale
                {
                    this.IsDefaultResxFile = false;
                    this.FileNameWithoutLocale = FilenameWithoutExtension.Substring(0, iDot);
                    this.Locale = FilenameWithoutExtension.Substring(iDot + 1).ToLower();
                }
                else if (size - iDot == 6 && size - iDash == 3)//locale iso-co
                {
                    this.IsDefaultResxFile = false;
                    this.FileNameWithoutLocale = FilenameWithoutExtension.Substring(0, iDot);
                    this.Locale = FilenameWithoutExtension.Substring(iDot + 1).ToLower();
                }

            }
        }
    }
}
