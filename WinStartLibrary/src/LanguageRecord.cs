using System;
using System.Globalization;

namespace WinStartLibrary
{
    /// <summary>
    /// A user interface language and the distributors that offer it.
    /// </summary>
    [Serializable]
    public class LanguageRecord
    {
        public CultureInfo LanguageCulture;
        public string[] Distributors = new string[0];
    }
}
