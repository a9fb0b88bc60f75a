/*
 * Head office block nested under the siege key of EtablissementApiGouvV1. Each snake_case key is
 * mapped to a French property name and kept as a string.
 */
using Newtonsoft.Json;

namespace Lanlavik.CFGIP.General.Tiers.JSon
{
    public class SiegeApiGouvV1
    {
        [JsonProperty("siret")]
        public string Siret { get; set; }

        [JsonProperty("code_postal")]
        public string CodePostal { get; set; }

        /// <summary>
        /// Key libelle_commune fills Commune, while the key commune fills CodeCommune. Property
        /// names do not follow the keys, so read the attributes before changing a mapping.
        /// </summary>
        [JsonProperty("libelle_commune")]
        public string Commune { get; set; }

        [JsonProperty("commune")]
        public string CodeCommune { get; set; }

        [JsonProperty("type_voie")]
        public string TypeVoie { get; set; }

        /// <summary>
        /// A string here, whereas EtablissementBase.Indice_Repetition is object.
        /// </summary>
        [JsonProperty("indice_repetition")]
        public string IndiceRepetition { get; set; }

        [JsonProperty("numero_voie")]
        public string NumeroVoie { get; set; }

        [JsonProperty("libelle_voie")]
        public string LibelleVoie { get; set; }

        [JsonProperty("distribution_speciale")]
        public string DistributionSpeciale { get; set; }

        [JsonProperty("cedex")]
        public string Cedex { get; set; }

        [JsonProperty("libelle_cedex")]
        public string LibelleCedex { get; set; }

        [JsonProperty("complement_adresse")]
        public string ComplementAdresse { get; set; }
    }
}
