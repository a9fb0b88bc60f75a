using System.Collections.Generic;
using System.Linq;
using Lanlavik.Resources.Internal;

namespace Lanlavik.Resources
{
    /// <summary>
    /// Classe statique qui defini la liste des pays 
    /// avec la valeur API de la norme ISO-3166-1 alpha-2
    /// souligné: code pays, monnaie, indicateur de pays nationaux  
    /// </summary>
    public static class CountryCodeHelper
    {

        private static volatile Dictionary<string, string> _countries;
        
        /// <summary>
        /// Liste des pays dans la langue de l'environement du thread
        /// </summary>
        public static Dictionary<string, string> Countries
        {
            get
            {
                if (_countries == null)
                {
                    var tempCountries = new Dictionary<string, string>();
                    string resName = "IW.Res.Localized";
                    var dataReader = new ResourceDataReader(resName, "fr", "fr", "IW.Country");
                    while (dataReader.Read())
                    {
                        var value = dataReader.GetValue(5).ToString();
                        tempCountries.Add(value, dataReader.GetValue(3).ToString());
                    }
                    tempCountries = tempCountries.OrderBy(x => x.Value).ToDictionary(x => x.Key, x => x.Value);
                    _countries = tempCountries;
                    return _countries;
                }
                else
                {
                    return _countries;
                }
            }
        }
    }
}
