using System;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace HostsClean
{
    /// <summary>
    /// A version number read from the digits of a text such as "HostsClean_New_1.0" or "v2.1.3".
    /// </summary>
    public sealed class Versions
    {
        private readonly int[] parts;

        public Versions(string text)
        {
            parts = Regex.Matches(text ?? string.Empty, @"\d+").Cast<Match>().Select(m => int.Parse(m.Value)).ToArray();
        }

        /// <summary>
        /// Compares part by part; a missing part counts as 0, so 1.0 equals 1.
        /// </summary>
        public int CompareTo(Versions other)
        {
            for (int i = 0; i < Math.Max(parts.Length, other.parts.Length); i++)
            {
                int a = i < parts.Length ? parts[i] : 0;
                int b = i < other.parts.Length ? other.parts[i] : 0;
                if (a != b) return a.CompareTo(b);
            }
            return 0;
        }

        public override string ToString()
        {
            return string.Join(".", parts);
        }
    }

    /// <summary>
    /// A release: its version, its tag and its description.
    /// </summary>
    public sealed class VersionInfo
    {
        public Versions version;
        public string newVersion;
        public string description;

        public VersionInfo(Versions version, string newVersion, string description)
        {
            this.version = version;
            this.newVersion = newVersion;
            this.description = description;
        }

        /// <summary>
        /// Reads a release of the releases API: its tag_name and body.
        /// </summary>
        public VersionInfo(JObject release)
            : this(new Versions((string)release["tag_name"]), (string)release["tag_name"], (string)release["body"])
        {
        }
    }
}
