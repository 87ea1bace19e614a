/*
 * Writes and reads the XML, JSON and hash data of an analysis project. CollectResultEntries splits
 * one analysis result into seven result objects, each saved as its own XML file.
 * ReadResultFromExtractedProject reverses this by rebuilding the result from the project file and
 * copying the other six files' collections onto it. Writing, reading and extraction share the same
 * entry names, so changing one means changing all. Project packages are zip archives read through
 * Zip, which also holds per-report settings as JSON dictionaries keyed by setting id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Engine.ProjectSaver
{
    public static class ProjectSerializer
    {
        /// <summary>
        /// Each result object is built from the same analysis result and saved into folder by its
        /// own XmlFileWriter. AsParallel makes the saves run concurrently through PLINQ, in no
        /// fixed order; ToList is what forces them to run, and the filtered list is discarded.
        /// </summary>
        internal static void CollectResultEntries(OBNOZOAnalysisResult result, string folder)
        {
            var projectResult = new OBNOZOProjectResult(result);
            var ruleResults = new OBNOZORuleResults(result);
            var metricResults = new OBNOZOMetricResults(result);
            var dependencyResults = new OBNOZODependencyResults(result);
            var inventoryResults = new OBNOZOInventoryResults(result);
            var exceptionResults = new OBNOZOExceptionsResults(result);
            var modelTreeResults = new OBNOZOModellTreeResults(result);

            var writers = new List<XmlFileWriter>
            {
                new XmlFileWriter(projectResult, folder, EncodedStringLoader.DecryptString(2070525993)),
                new XmlFileWriter(ruleResults, folder, EncodedStringLoader.DecryptString(2070526004)),
                new XmlFileWriter(metricResults, folder, EncodedStringLoader.DecryptString(2070525954)),
                new XmlFileWriter(dependencyResults, folder, EncodedStringLoader.DecryptString(2070526186)),
                new XmlFileWriter(inventoryResults, folder, EncodedStringLoader.DecryptString(2070526158)),
                new XmlFileWriter(exceptionResults, folder, EncodedStringLoader.DecryptString(2070526161)),
                new XmlFileWriter(modelTreeResults, folder, EncodedStringLoader.DecryptString(2070526142))
            }.AsParallel();

            writers.Where(writer => writer.Save()).ToList();
        }

        public static OBNOZOAnalysisResult ReadResultFromExtractedProject(string directoryWithResults)
        {
            // ReadFromFolder throws if the project result file is missing, so the call fails
            // before any other file is read.
            OBNOZOAnalysisResult analysisResult = ReadFromFolder(directoryWithResults).GetAnalysisResult();
            // These names match the ones written in CollectResultEntries; each file must be
            // present, since ReadXmlFile opens it without checking first.
            var ruleResults = ReadXmlFile<OBNOZORuleResults>(directoryWithResults, EncodedStringLoader.DecryptString(2070526004));
            var metricResults = ReadXmlFile<OBNOZOMetricResults>(directoryWithResults, EncodedStringLoader.DecryptString(2070525954));
            var dependencyResults = ReadXmlFile<OBNOZODependencyResults>(directoryWithResults, EncodedStringLoader.DecryptString(2070526186));
            var inventoryResults = ReadXmlFile<OBNOZOInventoryResults>(directoryWithResults, EncodedStringLoader.DecryptString(2070526158));
            var exceptionResults = ReadXmlFile<OBNOZOExceptionsResults>(directoryWithResults, EncodedStringLoader.DecryptString(2070526161));
            var modelTreeResults = ReadXmlFile<OBNOZOModellTreeResults>(directoryWithResults, EncodedStringLoader.DecryptString(2070526142));

            analysisResult.RuleCategories = ruleResults.RuleCategories;
            analysisResult.RuleVisitors = ruleResults.RuleVisitors;
            analysisResult.RuleNotifications = ruleResults.RuleNotifications;
            analysisResult.SuppressedRuleNotifications = ruleResults.SuppressedRuleNotifications;
            analysisResult.LoadedRuleVisitors = ruleResults.LoadedRuleVisitors;

            analysisResult.MetricCategories = metricResults.MetricCategories;
            analysisResult.MetricVisitors = metricResults.MetricVisitors;
            analysisResult.MetricNotifications = metricResults.MetricNotifications;
            analysisResult.SuppressedMetricNotifications = metricResults.SuppressedMetricNotifications;
            analysisResult.LoadedMetricVisitors = metricResults.LoadedMetricVisitors;

            analysisResult.DependencyCategories = dependencyResults.DependencyCategories;
            analysisResult.DependencyVisitors = dependencyResults.DependencyVisitors;
            analysisResult.DependencyNotifications = dependencyResults.DependencyNotifications;
            analysisResult.SuppressedDependencyNotifications = dependencyResults.SuppressedDependencyNotifications;
            analysisResult.LoadedDependencyVisitors = dependencyResults.LoadedDependencyVisitors;

            analysisResult.InventoryCategories = inventoryResults.InventoryCategories;
            analysisResult.InventoryVisitors = inventoryResults.InventoryVisitors;
            analysisResult.InventoryNotifications = inventoryResults.InventoryNotifications;
            analysisResult.SuppressedInventoryNotifications = inventoryResults.SuppressedInventoryNotifications;
            analysisResult.LoadedInventoryVisitors = inventoryResults.LoadedInventoryVisitors;

            analysisResult.Exceptions = exceptionResults.Exceptions;
            analysisResult.ModellTree = modelTreeResults.ModellTree;
            // Runs only after every collection has been assigned, so it sees the complete result.
            analysisResult.UpdateReferences();
            return analysisResult;
        }

        /// <summary>
        /// DTDs are skipped and no external resources are resolved, so parsing reads nothing
        /// outside the given stream.
        /// </summary>
        private static XmlReader CreateSafeReader(Stream stream)
        {
            return XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null });
        }

        /// <summary>
        /// The file stream is closed when deserialization returns; a document whose root element
        /// does not match T makes Deserialize throw.
        /// </summary>
        private static T ReadXmlFile<T>(string folder, string fileName)
        {
            using (FileStream stream = DirectoryHelper.OpenRead(Path.Combine(folder, fileName)))
            {
                var serializer = new XmlSerializer(typeof(T));
                return (T)serializer.Deserialize(CreateSafeReader(stream));
            }
        }

        /// <summary>
        /// The project result entry is read fully into memory and parsed from there, without
        /// extracting the archive.
        /// </summary>
        public static OBNOZOProjectResult ReadFromZIP(string pathToZipFile)
        {
            using (var stream = new MemoryStream(Zip.ReadFilefromZip(pathToZipFile, EncodedStringLoader.DecryptString(2070525993))))
            {
                var serializer = new XmlSerializer(typeof(OBNOZOProjectResult));
                return serializer.Deserialize(CreateSafeReader(stream)) as OBNOZOProjectResult;
            }
        }

        public static byte[] ReadReportFromZip(string pathToProjectFile, SerializedReport report)
        {
            return ReadReportFromZip(pathToProjectFile, report.Filename);
        }

        /// <summary>
        /// Report entries are stored under a fixed prefix followed by the report's file name.
        /// </summary>
        public static byte[] ReadReportFromZip(string pathToProjectFile, string reportFilename)
        {
            string entryName = EncodedStringLoader.DecryptString(2070526091) + reportFilename;
            return Zip.ReadFilefromZip(pathToProjectFile, entryName);
        }

        /// <summary>
        /// With onlyXmlFiles set, only the seven result files are extracted, which is enough for
        /// ReadResultFromExtractedProject; otherwise the whole archive is unpacked.
        /// </summary>
        public static void ExtractProjectToFolder(string pathToProjectFile, string pathToFolder, bool onlyXmlFiles = false)
        {
            if (onlyXmlFiles)
            {
                var entries = new List<string>
                {
                    EncodedStringLoader.DecryptString(2070525993),
                    EncodedStringLoader.DecryptString(2070526004),
                    EncodedStringLoader.DecryptString(2070525954),
                    EncodedStringLoader.DecryptString(2070526186),
                    EncodedStringLoader.DecryptString(2070526158),
                    EncodedStringLoader.DecryptString(2070526161),
                    EncodedStringLoader.DecryptString(2070526142)
                };
                Zip.ExtractEntries(pathToProjectFile, pathToFolder, entries);
                return;
            }
            Zip.ExtractZipToFolder(pathToProjectFile, pathToFolder);
        }

        /// <summary>
        /// Builds the settings entry name from a fixed prefix, the report GUID and a fixed suffix,
        /// so each report has its own settings entry.
        /// </summary>
        private static string GetSettingsFileName(string reportGuid)
        {
            return EncodedStringLoader.DecryptString(2070526106) + reportGuid + EncodedStringLoader.DecryptString(2070526312);
        }

        /// <summary>
        /// Read-modify-write of one report's settings: the existing dictionary is loaded, settingId
        /// is added or overwritten with json, and the whole dictionary is queued back into the
        /// package. An empty entry starts a new dictionary that holds only this setting.
        /// </summary>
        public static void SaveReportSettings(string pathToProjectFile, string reportGuid, string settingId, string json)
        {
            string settingsText = Zip.ReadTextEntry(pathToProjectFile, EncodedStringLoader.DecryptString(2070526332), GetSettingsFileName(reportGuid));
            Dictionary<string, string> settings;
            if (settingsText == string.Empty)
            {
                settings = new Dictionary<string, string> { { settingId, json } };
            }
            else
            {
                settings = DeserializeSettings(settingsText);
                if (settings.ContainsKey(settingId))
                {
                    settings[settingId] = json;
                }
                else
                {
                    settings.Add(settingId, json);
                }
            }
            // json is reused to hold the serialized dictionary, not the single value passed in.
            json = SerializeSettings(settings);
            Zip.QueueEntryUpdate(pathToProjectFile, EncodedStringLoader.DecryptString(2070526332), GetSettingsFileName(reportGuid), json);
        }

        /// <summary>
        /// Returns string.Empty both when the setting is absent and when the report has no settings
        /// yet.
        /// </summary>
        public static string LoadReportSettings(string pathToProjectFile, string reportGuid, string settingId)
        {
            Dictionary<string, string> settings = DeserializeSettings(Zip.ReadTextEntry(pathToProjectFile, EncodedStringLoader.DecryptString(2070526332), GetSettingsFileName(reportGuid)));
            if (settings.ContainsKey(settingId))
            {
                return settings[settingId];
            }
            return string.Empty;
        }

        /// <summary>
        /// Empty text gives an empty dictionary. DataContractJsonSerializer stores a
        /// Dictionary&lt;string,string&gt; as an array of key/value objects, e.g.
        /// [{"Key":"a","Value":"b"}], so the stored text must have that form.
        /// </summary>
        private static Dictionary<string, string> DeserializeSettings(string json)
        {
            if (json == string.Empty)
            {
                return new Dictionary<string, string>();
            }
            Dictionary<string, string> settings;
            using (MemoryStream stream = ToStream(json))
            {
                settings = (Dictionary<string, string>)new DataContractJsonSerializer(typeof(Dictionary<string, string>)).ReadObject(stream);
            }
            return settings;
        }

        /// <summary>
        /// Encoded as UTF-8 and decoded with the same encoding, matching ToStream on the reading
        /// side.
        /// </summary>
        private static string SerializeSettings(Dictionary<string, string> settings)
        {
            using (var stream = new MemoryStream())
            {
                new DataContractJsonSerializer(typeof(Dictionary<string, string>)).WriteObject(stream, settings);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        /// <summary>
        /// null text becomes an empty stream.
        /// </summary>
        private static MemoryStream ToStream(string text)
        {
            return new MemoryStream(Encoding.UTF8.GetBytes(text ?? string.Empty));
        }

        /// <summary>
        /// Extracts only the project result file, the one entry ReadFromFolder needs.
        /// </summary>
        public static void ExtractProjectToFolderMinimal(string pathToProjectFile, string pathToFolder)
        {
            var entries = new List<string> { EncodedStringLoader.DecryptString(2070525993) };
            Zip.ExtractEntries(pathToProjectFile, pathToFolder, entries);
        }

        /// <summary>
        /// Throws a plain Exception whose message ends with the missing path.
        /// </summary>
        public static OBNOZOProjectResult ReadFromFolder(string directoryWithResults)
        {
            string path = Path.Combine(directoryWithResults, EncodedStringLoader.DecryptString(2070525993));
            if (!DirectoryHelper.FileExists(path))
            {
                throw new Exception(EncodedStringLoader.DecryptString(2070526281) + path);
            }
            using (FileStream stream = DirectoryHelper.OpenRead(path))
            {
                var serializer = new XmlSerializer(typeof(OBNOZOProjectResult));
                return serializer.Deserialize(CreateSafeReader(stream)) as OBNOZOProjectResult;
            }
        }

        /// <summary>
        /// Builds the path a report has after a full extraction: a fixed prefix joined to the
        /// report's file name, under the extracted folder.
        /// </summary>
        public static string GetPathToReport(string folderWithExtractedProjectContents, SerializedReport r)
        {
            return Path.Combine(folderWithExtractedProjectContents, EncodedStringLoader.DecryptString(2070526255) + r.Filename);
        }

        /// <summary>
        /// Hashes, with SHA-1, every file under pathToApplication that matches a fixed pattern in
        /// any subfolder and whose path lacks a fixed substring. A missing folder yields an empty
        /// list, and files that cannot be opened or hashed are skipped silently.
        /// </summary>
        public static List<string> GetHashCodesOfApplication(string pathToApplication)
        {
            var hashes = new List<string>();
            using (SHA1 sha1 = SHA1.Create())
            if (DirectoryHelper.DirectoryExists(pathToApplication))
            {
                foreach (string file in DirectoryHelper.GetFiles(pathToApplication, EncodedStringLoader.DecryptString(2070533070), SearchOption.AllDirectories))
                {
                    if (!file.Contains(EncodedStringLoader.DecryptString(2070526270)))
                    {
                        try
                        {
                            using (FileStream stream = DirectoryHelper.OpenRead(file))
                            {
                                stream.Position = 0L;
                                byte[] hash = sha1.ComputeHash(stream);
                                var builder = new StringBuilder();
                                foreach (byte b in hash)
                                {
                                    builder.Append(b.ToString(EncodedStringLoader.DecryptString(2070493378)));
                                }
                                string hashText = builder.ToString();
                                // Identical files produce one entry only, and hashes keep the
                                // order in which they were first found.
                                if (!hashes.Contains(hashText))
                                {
                                    hashes.Add(hashText);
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            return hashes;
        }

        /// <summary>
        /// If the folder holds a nested archive under a fixed name, it is unpacked into a fixed
        /// subfolder first. The results are then always read from the top folder itself, not from
        /// that subfolder.
        /// </summary>
        public static OBNOZOAnalysisResult ReadAnalysisResultFromFolder(string folderWithExtractedProject)
        {
            string archivePath = Path.Combine(folderWithExtractedProject, EncodedStringLoader.DecryptString(2070534423));
            if (LongFilenameHelper.FileExists(archivePath))
            {
                string targetFolder = Path.Combine(folderWithExtractedProject, EncodedStringLoader.DecryptString(2070534255));
                LongFilenameHelper.CreateDirectoryRecursively(targetFolder);
                Zip.ExtractZipToFolder(archivePath, targetFolder);
            }
            return ReadResultFromExtractedProject(folderWithExtractedProject);
        }
    }
}
