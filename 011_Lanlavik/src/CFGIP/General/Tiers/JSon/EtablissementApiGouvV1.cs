/*
 * Describes one entry of ResultatRechercheFullTextApiGouvV1.Results. JsonProperty attributes map
 * snake_case keys to French property names. Siege and Complements are filled from nested JSON
 * objects.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Tiers.JSon
{
    public class EtablissementApiGouvV1
    {
        [JsonProperty("siren")]
        public string Siren { get; set; }

        [JsonProperty("siege")]
        public SiegeApiGouvV1 Siege { get; set; }

        [JsonProperty("complements")]
        public ComplementsApiGouvV1 Complements { get; set; }

        [JsonProperty("nom_raison_sociale")]
        public string RaisonSociale { get; set; }

        [JsonProperty("nom_complet")]
        public string NomComplet { get; set; }

        /// <summary>
        /// The property names differ from their keys: nature_juridique fills CategorieJuridique and
        /// activite_principale fills CodeApe, so look keys up in the attributes.
        /// </summary>
        [JsonProperty("nature_juridique")]
        public string CategorieJuridique { get; set; }

        [JsonProperty("activite_principale")]
        public string CodeApe { get; set; }

        /// <summary>
        /// Has no attribute, so Json.NET binds it to the key dirigeants by case-insensitive name;
        /// if that key is absent, the list stays null.
        /// </summary>
        public List<DirigeantApiGouvV1> Dirigeants { get; set; }

        /// <summary>
        /// Kept as the raw string from the response, so no date parsing happens here.
        /// </summary>
        [JsonProperty("date_creation")]
        public string DateCreation { get; set; }
    }
}
