using Newtonsoft.Json;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// DTO distributeur
    /// </summary>
    public class DistributeurDto
    {
        /// <summary>
        /// Libellé du distributeur
        /// </summary>
        [JsonProperty("account")]
        public string Libelle { get; set; }

        /// <summary>
        /// Liste des codes clients du distributeur
        /// </summary>
        [JsonProperty("customers")]
        public List<string> listeCodeClientDistributeur { get; set; }
    }
}
