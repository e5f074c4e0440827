/*
 * Keeps countries in a dictionary keyed by code, fills it from resource sets pairing codes with
 * names, and maps a browser language tag to a country.
 */
using System;
using System.Collections.Generic;
using System.Resources;

namespace RennoVo
{
    public class CountryList : Dictionary<string, Country>
    {
        private static ResourceSet m_StandardCountries = null;

        public CountryList()
        {
        }

        public CountryList(ResourceSet _resource)
        {
            Import(_resource);
        }

        public static ResourceSet StandardCountries
        {
            // Unless set otherwise, the countries of the Countries resource.
            get { return m_StandardCountries ?? (m_StandardCountries = GlobalResources.ISOCountries.GetResourceSet(System.Globalization.CultureInfo.InvariantCulture, true, true)); }
            set { m_StandardCountries = value; }
        }

        /// <summary>
        /// Each entry becomes a Country built through the CountryImages lookup; a key already
        /// present makes Add throw, and a non-string value gives a null name.
        /// </summary>
        public void Import(ResourceSet _resource)
        {
            foreach (System.Collections.DictionaryEntry entry in _resource)
            {
                this.Add(entry.Key.ToString(), new Country(entry.Key.ToString(), entry.Value as String));
            }
        }

        public Country GetBrowserCountry(string _browserLanguage)
        {
            string[] browserLanguageParts = _browserLanguage.Split(new string[] { "-", "_" }, StringSplitOptions.RemoveEmptyEntries);
            // An empty or separator-only tag falls back to "US", which must be present or the
            // indexer throws.
            if (browserLanguageParts.Length == 0)
                return this["US"];
            // Takes the part after the first separator if any, else the only part: "en-GB" looks
            // up "GB"; the lookup is case-sensitive and a miss gives "US".
            return this.ContainsKey(browserLanguageParts.Length > 1 ? browserLanguageParts[1] : browserLanguageParts[0]) ? this[browserLanguageParts.Length > 1 ? browserLanguageParts[1] : browserLanguageParts[0]] : this["US"];
        }
    }
}
