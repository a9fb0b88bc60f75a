using System.Collections.Generic;
using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact.Reponses
{
    /// <summary>
    /// Réponse retournée lors de l'export des écritures
    /// </summary>
    public class CynebexFactReponseExportEcritures
    {
        /// <summary>
        /// Liste des écritures comptables exportées au format CDI
        /// </summary>
        [JsonProperty("results")]
        public List<string> ListeLigneExport { get; set; }

        /// <summary>
        /// Lien vers l'url qui permet de récupérer la page suivante
        /// </summary>
        [JsonProperty("next")]
        public string UrlPageSuivante { get; set; }
    }
}
