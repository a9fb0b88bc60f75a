using System.Collections.Generic;
using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.RechercheEntreprise.DTO
{
    /// <summary>
    /// Page de résultats de la recherche d'entreprises en texte libre.
    /// </summary>
    public class COResultatRechercheFullTextApiGouvV1
    {
        [JsonProperty("total_results")]
        public int TotalResultats { get; set; }

        [JsonProperty("total_pages")]
        public int TotalPages { get; set; }

        [JsonProperty("results")]
        public List<COEntrepriseApiGouvV1> Entreprises { get; set; }
    }
}
