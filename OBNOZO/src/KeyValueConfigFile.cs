/*
 * Reads settings from an INI-style file beside the program: "[section]" lines open a section and
 * "key=value" lines inside it hold the settings; blank lines and lines starting with ';' or '#'
 * are skipped. Section and key names are compared ignoring case.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

internal sealed class KeyValueConfigFile
{
    private readonly string path;

    internal KeyValueConfigFile(string fileName)
    {
        this.path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), fileName);
    }

    internal bool ConfigFileExists()
    {
        return File.Exists(this.path);
    }

    internal bool HasSetting(string section, string key)
    {
        return GetSetting(section, key) != null;
    }

    /// <summary>
    /// The value of the key in the section, or null when the file, section or key is missing.
    /// </summary>
    internal string GetSetting(string section, string key)
    {
        if (!ConfigFileExists())
        {
            return null;
        }
        string currentSection = null;
        foreach (string rawLine in File.ReadAllLines(this.path))
        {
            string line = rawLine.Trim();
            if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("#"))
            {
                continue;
            }
            if (line.StartsWith("[") && line.EndsWith("]"))
            {
                currentSection = line.Substring(1, line.Length - 2).Trim();
                continue;
            }
            int separator = line.IndexOf('=');
            if (separator > 0
                && string.Equals(currentSection, section, StringComparison.OrdinalIgnoreCase)
                && string.Equals(line.Substring(0, separator).Trim(), key, StringComparison.OrdinalIgnoreCase))
            {
                return line.Substring(separator + 1).Trim();
            }
        }
        return null;
    }
}
