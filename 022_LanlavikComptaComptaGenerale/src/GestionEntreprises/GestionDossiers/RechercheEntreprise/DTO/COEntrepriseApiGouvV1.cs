/*
 * Newtonsoft.Json fills one company entry of the search results through the JsonProperty names,
 * and the headquarters and each matching establishment are read into the same establishment type.
 */
using System.Collections.Generic;
using Lanlavik.CFGIP.General.Tiers.JSon;
using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.RechercheEntreprise.DTO
{
    /// <summary>
    /// Entreprise renvoyée par la recherche d'entreprises, avec son siège, ses établissements
    /// correspondant à la recherche et son statut de diffusion.
    /// </summary>
    public class COEntrepriseApiGouvV1
    {
        [JsonProperty("siren")]
        public string Siren { get; set; }

        [JsonProperty("siege")]
        public COEtablissementApiGouvV1 Siege { get; set; }

        [JsonProperty("matching_etablissements")]
        public List<COEtablissementApiGouvV1> Etablissements { get; set; }

        [JsonProperty("complements")]
        public ComplementsApiGouvV1 Complements { get; set; }

        [JsonProperty("nom_raison_sociale")]
        public string RaisonSociale { get; set; }

        [JsonProperty("nom_complet")]
        public string NomComplet { get; set; }

        /// <summary>
        /// The JSON key nature_juridique is stored under the property CategorieJuridique, so code
        /// and payload use different names for the same value.
        /// </summary>
        [JsonProperty("nature_juridique")]
        public string CategorieJuridique { get; set; }

        /// <summary>
        /// The activite_principale value is kept as a raw string, with no format check.
        /// </summary>
        [JsonProperty("activite_principale")]
        public string CodeApe { get; set; }

        [JsonProperty("dirigeants")]
        public List<DirigeantApiGouvV1> Dirigeants { get; set; }

        /// <summary>
        /// The diffusion status is kept as the raw string from the payload.
        /// </summary>
        [JsonProperty("statut_diffusion")]
        public string StatuDiffusion { get; set; }
    }
}
