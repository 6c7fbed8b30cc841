using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;

namespace HostsClean.Localization
{
    /// <summary>
    /// Names a language; its package lies in the folder of that name.
    /// </summary>
    public class LocalizationEntry
    {
        public LocalizationEntry(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>
    /// Describes a language by the name the settings keep ("英语", "简体中文").
    /// </summary>
    public sealed class LocalizationInfo : LocalizationEntry
    {
        public LocalizationInfo(string name) : base(name)
        {
        }
    }

    /// <summary>
    /// The texts of one language, read from a JSON object of key and text.
    /// </summary>
    public sealed class LocalizationPackage
    {
        private readonly Dictionary<string, string> texts;

        public LocalizationPackage(string path)
        {
            texts = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path));
        }

        /// <summary>
        /// The text of the key, or null when the package has none.
        /// </summary>
        public string this[string key]
        {
            get
            {
                string text;
                return key != null && texts.TryGetValue(key, out text) ? text : null;
            }
        }

        /// <summary>
        /// The text kept under the number's digits, or null.
        /// </summary>
        public string this[int key]
        {
            get { return this[key.ToString(CultureInfo.InvariantCulture)]; }
        }
    }
}
