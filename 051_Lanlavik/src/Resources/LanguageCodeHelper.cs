/*
 * Builds, on first access, a dictionary of languages read from the localized resource table, keyed
 * by column 5 with column 3's text as value and ordered by that text, then caches it in a static
 * volatile field that later reads return directly.
 */
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Resources.Internal;

namespace Lanlavik.Resources
{
    /// <summary>
    /// Classe statique qui defini la liste des langues
    /// </summary>
    public static class LanguageCodeHelper
    {

        private static volatile Dictionary<string, string> _languages;
        
        /// <summary>
        /// Liste des Language dans la langue de l'environement du thread
        /// </summary>
        public static Dictionary<string, string> Languages
        {
            get
            {
                // Two threads arriving together may both build the table; the last assignment
                // replaces the first.
                if (_languages == null)
                {
                    var tempLanguages = new Dictionary<string, string>();
                    string resName = "IW.Res.Localized";
                    var dataReader = new ResourceDataReader(resName, "fr", "fr", "IW.Language");
                    while (dataReader.Read())
                    {
                        var value = dataReader.GetValue(5).ToString();
                        // Add throws if two rows share a column-5 value.
                        tempLanguages.Add(value, dataReader.GetValue(3).ToString());
                    }
                    tempLanguages = tempLanguages.OrderBy(x => x.Value).ToDictionary(x=> x.Key,x=> x.Value) ;
                    _languages = tempLanguages;
                    return _languages;
                }
                else
                {
                    return _languages;
                }
            }
        }
    }
}
