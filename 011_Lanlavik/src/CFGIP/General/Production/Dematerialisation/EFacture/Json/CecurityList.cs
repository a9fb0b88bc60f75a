using System.Collections.Generic;
using Newtonsoft.Json;

namespace Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture.Json
{
    /// <summary>
    /// Liste d'éléments retournée par une recherche de l'API de dématérialisation
    /// </summary>
    public class CecurityList<T>
    {
        /// <summary>
        /// Eléments trouvés
        /// </summary>
        [JsonProperty("data")]
        public List<T> Data { get; set; }
    }
}
