using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Base des réponses d'ElreNex : porte le détail de l'erreur renvoyée par l'API.
    /// </summary>
    public class ElreNexResponseBase
    {
        /// <summary>
        /// Détail de l'erreur renvoyée par l'API (null en cas de succès).
        /// </summary>
        [JsonProperty("error")]
        public ElreNexResponseDetail ElreNexResponseDetail { get; set; }
    }
}
