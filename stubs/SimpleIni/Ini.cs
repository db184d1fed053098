// Stand-in for the SimpleIni library, which no package registry serves. It holds only the members
// that Config and ColourList call; reading and writing the file is handed on to IniParser
// (NuGet package ini-parser-netstandard). Sections and keys are case-insensitive, as in Windows
// INI files. Every SetValue writes the file at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using IniParser;
using IniParser.Model;

namespace SimpleIni
{
    public class Ini
    {
        private const char Separator = ',';
        private readonly string fileName;
        private readonly FileIniDataParser parser = new FileIniDataParser();
        private readonly IniData data;
        private readonly IniData defaults = new IniDataCaseInsensitive();

        /// <summary>
        /// A null file name means the program's own .ini in the user's application-data folder.
        /// </summary>
        public Ini(string fileName)
        {
            this.fileName = fileName ?? Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                (Assembly.GetEntryAssembly() ?? typeof(Ini).Assembly).GetName().Name + ".ini");
            parser.Parser.Configuration.CaseInsensitive = true;
            data = File.Exists(this.fileName) ? parser.ReadFile(this.fileName) : new IniDataCaseInsensitive();
        }

        public int GetValue(string section, string key, int fallback)
        {
            int value;
            return int.TryParse(Lookup(section, key), out value) ? value : fallback;
        }

        public bool GetValue(string section, string key, bool fallback)
        {
            bool value;
            return bool.TryParse(Lookup(section, key), out value) ? value : fallback;
        }

        public string GetValue(string section, string key, string fallback)
        {
            return Lookup(section, key) ?? fallback;
        }

        public string[] GetValue(string section, string key, string[] fallback)
        {
            var value = Lookup(section, key);
            return value == null ? fallback : value.Split(Separator);
        }

        public void SetValue(string section, string key, int value) { SetValue(section, key, value.ToString()); }
        public void SetValue(string section, string key, bool value) { SetValue(section, key, value.ToString()); }
        public void SetValue(string section, string key, string[] value) { SetValue(section, key, string.Join(Separator.ToString(), value)); }
        public void SetValue(string section, string key, string value)
        {
            data[section][key] = value;
            Save();
        }

        public void SetValueDefault(string section, string key, int value) { SetValueDefault(section, key, value.ToString()); }
        public void SetValueDefault(string section, string key, bool value) { SetValueDefault(section, key, value.ToString()); }
        public void SetValueDefault(string section, string key, string[] value) { SetValueDefault(section, key, string.Join(Separator.ToString(), value)); }
        public void SetValueDefault(string section, string key, string value)
        {
            defaults[section][key] = value;
        }

        /// <summary>
        /// The section's keys and values in key order (numbered keys by number): the stored ones
        /// where the file holds the section, else the registered defaults.
        /// </summary>
        public Dictionary<string, string> GetKeyValues(string section)
        {
            var keys = data.Sections[section] ?? defaults.Sections[section] ?? new KeyDataCollection();
            int number;
            return keys.OrderBy(k => int.TryParse(k.KeyName, out number) ? number : int.MaxValue)
                       .ThenBy(k => k.KeyName, StringComparer.OrdinalIgnoreCase)
                       .ToDictionary(k => k.KeyName, k => k.Value, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Leaves the section empty in the file, so its defaults do not come back.
        /// </summary>
        public void RemoveKeys(string section)
        {
            data[section].RemoveAllKeys();
            Save();
        }

        private string Lookup(string section, string key)
        {
            return Find(data, section, key) ?? Find(defaults, section, key);
        }

        private static string Find(IniData ini, string section, string key)
        {
            var keys = ini.Sections[section];
            return keys == null ? null : keys[key];
        }

        private void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            parser.WriteFile(fileName, data);
        }
    }
}
