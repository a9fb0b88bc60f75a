using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Détail d'une erreur renvoyée par l'API d'ElreNex.
    /// </summary>
    public class ElreNexResponseDetail
    {
        /// <summary>
        /// Code de l'erreur renvoyé par l'API.
        /// </summary>
        [JsonProperty("code")]
        public int? CodeErreur { get; set; }
    }
}
