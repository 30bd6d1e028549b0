using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace WinStartLibrary
{
    /// <summary>
    /// The distributor the database was made for: names, web address, artwork and the user
    /// interface strings of each language.
    /// </summary>
    [Serializable]
    public class DistributorRecord
    {
        public string DistributorCode;
        public string DistributorName;
        /// <summary>Replaces "WinStart" in every string shown.</summary>
        public string ApplicationName;
        public string ApplicationVersionString;
        public string Web;
        public Point WebLocationMainForm;
        public float FontSizeLinkMainForm;
        public Color FormLinkBackColour;
        public Color FormLinkTextColour;
        /// <summary>Null for a distributor without splash screen.</summary>
        public Image SplashImage;
        public Image BackgroundImage;
        public byte[] IconBytes;
        /// <summary>
        /// Strings by culture name and key; the neutral strings are kept under "".
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> LanguageStrings =
            new Dictionary<string, Dictionary<string, string>>();

        [NonSerialized]
        private ResourceManager languageResourceManager;

        public ResourceManager LanguageResourceManager
        {
            get
            {
                if (languageResourceManager == null)
                {
                    languageResourceManager = new StringTableResourceManager(LanguageStrings);
                }
                return languageResourceManager;
            }
        }

        /// <summary>
        /// Serves the string tables: a culture without a table of its own gets its parent's,
        /// and in the end the neutral one, as the satellite assemblies would.
        /// </summary>
        private class StringTableResourceManager : ResourceManager
        {
            private readonly Dictionary<string, Dictionary<string, string>> tables;
            private readonly Dictionary<string, ResourceSet> sets = new Dictionary<string, ResourceSet>();

            public StringTableResourceManager(Dictionary<string, Dictionary<string, string>> tables)
            {
                this.tables = tables;
            }

            protected override ResourceSet InternalGetResourceSet(CultureInfo culture, bool createIfNotExists, bool tryParents)
            {
                CultureInfo c = culture;
                while (!tables.ContainsKey(c.Name) && c.Name.Length > 0)
                {
                    c = c.Parent;
                }
                if (!tables.ContainsKey(c.Name))
                {
                    return null;
                }
                ResourceSet set;
                if (!sets.TryGetValue(c.Name, out set))
                {
                    set = new StringTableSet(tables[c.Name]);
                    sets[c.Name] = set;
                }
                return set;
            }
        }

        private class StringTableSet : ResourceSet
        {
            public StringTableSet(Dictionary<string, string> strings)
            {
                foreach (KeyValuePair<string, string> pair in strings)
                {
                    Table.Add(pair.Key, pair.Value);
                }
            }
        }
    }
}
