using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact.Reponses
{
    /// <summary>
    /// Classe permettant de représenter une erreur retournée par Cynebex GO
    /// </summary>
    public class CynebexFactReponseErreur
    {
        /// <summary>
        /// Code d'erreur retourné par Cynebex
        /// </summary>
        [JsonProperty("error_Code")]
        public int? CodeErreur { get; set; }

        /// <summary>
        /// Message d'erreur retourné par Cynebex
        /// </summary>
        [JsonProperty("error_message")]
        public string MessageErreur { get; set; }
    }
}
