/*
 * Keeps an INI file in memory as a map of section to key to value, whose indexers give null for
 * anything missing. Load rebuilds the map from the file, the two-key indexer and AddSection read
 * and change it, and Save overwrites the file from it alone, so without a Load first, Save drops
 * whatever the file held.
 */
using System;
using System.IO;
using System.Text;

namespace ElvaRio.Common
{
    /// <summary>
    /// An INI file: [Section] lines followed by key=value lines. Load reads the file (a missing file
    /// gives no sections), Save writes every section back.
    /// </summary>
    public class INISetting
    {
        private readonly string _fileName;
        private readonly DictionaryFx<string, DictionaryFx<string, string>> _settings = new DictionaryFx<string, DictionaryFx<string, string>>();

        public INISetting(string fileName)
        {
            _fileName = fileName;
        }

        public DictionaryFx<string, DictionaryFx<string, string>> Settings
        {
            get { return _settings; }
        }

        /// <summary>The value of key in section; "" when either is absent. Setting adds the section when missing.</summary>
        public string this[string section, string key]
        {
            get
            {
                DictionaryFx<string, string> values = _settings[section];
                return values == null ? string.Empty : values[key] ?? string.Empty;
            }
            set
            {
                // The section is added first because the outer indexer gives null for a missing
                // section, and assigning a key into that null would throw.
                AddSection(section);
                _settings[section][key] = value;
            }
        }

        public void AddSection(string section)
        {
            if (!_settings.ContainsKey(section))
                _settings.Add(section, new DictionaryFx<string, string>());
        }

        public void Load()
        {
            // Clearing first makes keys removed from the file disappear instead of lingering from
            // an earlier Load.
            _settings.Clear();
            if (!File.Exists(_fileName)) return;
            DictionaryFx<string, string> current = null;
            foreach (string raw in File.ReadAllLines(_fileName, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("#")) continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    string section = line.Substring(1, line.Length - 2).Trim();
                    // A repeated section header merges into the existing section, since AddSection
                    // never replaces one.
                    AddSection(section);
                    current = _settings[section];
                    continue;
                }
                int equals = line.IndexOf('=');
                // Lines before any header, lines without '=' and lines starting with '=' are
                // skipped; splitting at the first '=' keeps later ones in the value, and a
                // repeated key keeps its last value.
                if (current == null || equals <= 0) continue;
                current[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
            }
        }

        public void Save()
        {
            StringBuilder text = new StringBuilder();
            foreach (var section in _settings)
            {
                text.AppendFormat("[{0}]{1}", section.Key, Environment.NewLine);
                foreach (var pair in section.Value)
                    text.AppendFormat("{0}={1}{2}", pair.Key, pair.Value, Environment.NewLine);
                text.AppendLine();
            }
            // Comment lines and skipped lines are not kept, so the saved file has none of them.
            File.WriteAllText(_fileName, text.ToString(), Encoding.UTF8);
        }
    }
}
