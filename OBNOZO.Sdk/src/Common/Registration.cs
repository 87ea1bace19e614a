/*
 * Finds the installed tool through registry InstallPath values and builds every tool file path
 * from that install folder: the executable, the help file, the RuleSets folder and the settings
 * editor. All of these go through GetOBNOZOInstallPath. Rule sets are read from *.spruleset XML
 * files in the RuleSets folder. License paths sit under the local application data folder instead.
 * A semicolon-separated recent-project list is kept as a registry value and rewritten
 * most-recent-first.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace OBNOZO.Sdk.Common
{
    /// <summary>
    /// ReadRuleSet fills every property. Name is the file name without its extension, Title and
    /// Description come from the OBNOZOSettings element's attributes, and Path is the full file
    /// path.
    /// </summary>
    public class RuleSet
    {
        public string Name { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Path { get; set; }
    }

    public static class Registration
    {
        /// <summary>
        /// The plain Software key is tried first, then the 32-bit view under Wow6432Node. The tool
        /// subkey is appended for install paths but not for the recent project list.
        /// </summary>
        const string SPCAFREGISTRYKEY = @"HKEY_LOCAL_MACHINE\Software\";
        const string SPCAFREGISTRYKEY64 = @"HKEY_LOCAL_MACHINE\Software\Wow6432Node\";
        const string SPCAFINSTALLPATH = "InstallPath";
        const string RECENTPROJECTLIST = "RecentProjectList";

        public static bool IsOBNOZOInstalled(OBNOZOCommonTool spcaftool)
        {
            string pathToExe = GetPathToExe(spcaftool);
            if (File.Exists(pathToExe))
                return true;
            return false;
        }

        public static string GetOBNOZOInstallPath(OBNOZOCommonTool  spcaftool)
        {
            // For SPCop this reads InstallPath from HKEY_LOCAL_MACHINE\Software\OBNOZO. A missing
            // key, a non-string value or a value naming a folder that does not exist all count as
            // not found.
            string installPath = Microsoft.Win32.Registry.GetValue(SPCAFREGISTRYKEY + GetRegKeyForTool(spcaftool), SPCAFINSTALLPATH, "") as string;
            if (string.IsNullOrEmpty(installPath) || !System.IO.Directory.Exists(installPath))
                installPath = Microsoft.Win32.Registry.GetValue(SPCAFREGISTRYKEY64 + GetRegKeyForTool(spcaftool), SPCAFINSTALLPATH, "") as string;

            // The last resort is the folder of the executing assembly, so this never returns an
            // empty string. IsOBNOZOInstalled can therefore succeed for an executable placed beside
            // this library.
            if (string.IsNullOrEmpty(installPath) || !System.IO.Directory.Exists(installPath))
                return System.IO.Path.GetFullPath(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location));

            return installPath;
        }

        /// <summary>
        /// Most tools share the OBNOZO key, while SPCopCE and SPCAFMA have their own. Any other
        /// value, OBNOZOCompare included, falls back to OBNOZO.
        /// </summary>
        private static string GetRegKeyForTool(OBNOZOCommonTool spcaftool)
        {
            switch (spcaftool)
            {
                case OBNOZOCommonTool.OBNOZO:
                case OBNOZOCommonTool.SPCop:
                case OBNOZOCommonTool.SPMetrics:
                case OBNOZOCommonTool.SPDepend:
                case OBNOZOCommonTool.SPInventory:
                    return "OBNOZO";
                case OBNOZOCommonTool.SPCopCE:
                    return "SPCopCE";
                case OBNOZOCommonTool.SPCAFMA:
                    return "SPCAFMA";                    
                default:
                    return "OBNOZO";
            }
        }

        public static string GetNameOfExe(OBNOZOCommonTool spcaftool)
        {
            switch (spcaftool)
            {
                case OBNOZOCommonTool.OBNOZO:
                    return "OBNOZO";
                case OBNOZOCommonTool.SPCop:
                    return "SPCop";
                case OBNOZOCommonTool.SPMetrics:
                    return "SPMetrics";
                case OBNOZOCommonTool.SPDepend:
                    return "SPDepend";
                case OBNOZOCommonTool.SPInventory:
                    return "SPInventory";
                case OBNOZOCommonTool.SPCopCE:
                    return "SPCopCE";
                case OBNOZOCommonTool.SPCAFMA:
                    // SPCAFMA runs the OBNOZO executable, but from the folder registered under its
                    // own SPCAFMA key.
                    return "OBNOZO";
                case OBNOZOCommonTool.OBNOZOCompare:
                    return "OBNOZOCompare";
                default:
                    return "OBNOZO";
            }
            
        }

        public static RuleSet ReadRuleSet(string fullPathToRuleSet)
        {
            try
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // With no resolver, external DTDs and entities are not fetched while loading.
                doc.XmlResolver = null;


                doc.Load(fullPathToRuleSet);


                string title = "";
                string description = ""; 
                // Only the first OBNOZOSettings element anywhere in the document is read. Without
                // one, the file is not treated as a rule set and null is returned.
                System.Xml.XmlNode obnozoSettings = doc.SelectSingleNode("//OBNOZOSettings");

                if (obnozoSettings != null)
                {
                    if (obnozoSettings.Attributes["Name"] != null)
                        title = obnozoSettings.Attributes["Name"].Value;

                    if (obnozoSettings.Attributes["Description"] != null)
                        description = obnozoSettings.Attributes["Description"].Value;

                    RuleSet temp = new RuleSet()
                    {
                        Name = System.IO.Path.GetFileNameWithoutExtension(fullPathToRuleSet),
                        Title = title,
                        Description = description,
                        Path = fullPathToRuleSet
                    };

                    return temp;

                }
            }
            catch 
            {
            }
            // This is reached when the file cannot be loaded or parsed as XML, or has no
            // OBNOZOSettings element.
            return null;
        }

        public static string GetDefaultRuleset()
        {
            // This is only a file name; combine it with GetRuleSetsFolder to get a full path.
            return "RS10_ExtendedRecommendedRules.spruleset";
        }

        /// <summary>
        /// A missing folder gives an empty array. Files that ReadRuleSet rejects are skipped, so
        /// the array holds only parsed rule sets, in directory listing order.
        /// </summary>
        public static RuleSet[] GetRulesSets(OBNOZOCommonTool tool)
        {
            List<RuleSet> rulesSets = new List<RuleSet>();

            string ruleSetsFolder = GetRuleSetsFolder(tool);
            if (System.IO.Directory.Exists(ruleSetsFolder))
            {
                DirectoryInfo di = new DirectoryInfo(ruleSetsFolder);

                var ruleSetPaths = from fileInfo in di.GetFiles("*.spruleset")
                                   select fileInfo.FullName;

                foreach (string pathToRuleSet in ruleSetPaths)
                {
                    try
                    {
                        RuleSet temp = ReadRuleSet(pathToRuleSet);

                        if (temp != null)
                        {
                            rulesSets.Add(temp);
                        }
                    }
                    catch 
                    {
                    }
                }
            }
            return rulesSets.ToArray();
        }

        public static string GetPathToExe(OBNOZOCommonTool spcaftool)
        {
            return  System.IO.Path.Combine(GetOBNOZOInstallPath(spcaftool), GetNameOfExe(spcaftool) + ".exe");
        }

        public static string GetPathToCHM(OBNOZOCommonTool spcaftool)
        {
            return System.IO.Path.Combine(GetOBNOZOInstallPath(spcaftool),GetNameOfExe(spcaftool) + ".chm");
        }

        public static string GetPathToLicenseFolder(OBNOZOCommonTool spcaftoole)
        {
            // This resolves to the OBNOZO folder under local application data, the same folder
            // GetPathToLicenseFile builds on.
            return System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "OBNOZO");
        }

        public static string GetPathToLicenseFile(OBNOZOCommonTool spcaftool, string licensetype)
        {
            if (String.IsNullOrEmpty(licensetype))
                licensetype = "";
            // For example, licensetype "Pro" gives ...\OBNOZO\LicensePro.lic, and null or empty
            // gives ...\OBNOZO\License.lic.
            return System.IO.Path.Combine(System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "OBNOZO"), "License" + licensetype + ".lic");
        }

        public static string GetRuleSetsFolder(OBNOZOCommonTool spcaftool)
        {
                return System.IO.Path.Combine(GetOBNOZOInstallPath(spcaftool), "RuleSets");
        }

        public static string GetPathToSettingsEditor(OBNOZOCommonTool  spcaftool)
        {
            return System.IO.Path.Combine(GetOBNOZOInstallPath(spcaftool), "OBNOZO.SettingsEditor.exe");
        }

        /// <summary>
        /// An existing entry is moved to the front instead of being added twice; the match is exact
        /// and case-sensitive. The list has no length limit.
        /// </summary>
        public static void AddRecentProject(string path)
        {
            List<string> recents = GetRecentProjects().ToList<string>();
            if (recents.Contains(path))
            {
                recents.Remove(path);
            }
            recents.Insert(0, path);

            string newValue = string.Join(";", recents.ToArray());

            // The target key depends on whether an InstallPath value exists directly under
            // HKEY_LOCAL_MACHINE\Software, with no tool subkey; otherwise the Wow6432Node key is
            // written. A failure from Registry.SetValue, such as missing rights, propagates to the
            // caller.
            if (!string.IsNullOrEmpty(Microsoft.Win32.Registry.GetValue(SPCAFREGISTRYKEY, SPCAFINSTALLPATH, "") as string))
                Microsoft.Win32.Registry.SetValue(SPCAFREGISTRYKEY, RECENTPROJECTLIST, newValue);
            else
                Microsoft.Win32.Registry.SetValue(SPCAFREGISTRYKEY64, RECENTPROJECTLIST, newValue);
        }

        public static string[] GetRecentProjects()
        {
            List<string> temp = new List<string>();
            string value = Microsoft.Win32.Registry.GetValue(SPCAFREGISTRYKEY, RECENTPROJECTLIST, "") as string;

            // The Wow6432Node value is read only when the plain key has no value.
            if (string.IsNullOrEmpty(value))
                value = Microsoft.Win32.Registry.GetValue(SPCAFREGISTRYKEY64, RECENTPROJECTLIST, "") as string;

            if (!string.IsNullOrEmpty(value))
            {
                char[] splitchar = { ';' };
                // Empty segments are dropped, so ";a;;b;" yields a and b. A ';' inside a stored
                // path splits it into two entries on read.
                return value.Split(splitchar, StringSplitOptions.RemoveEmptyEntries);
            }

            // No value in either location gives an empty array, never null.
            return temp.ToArray();
        }
    }


                

}
