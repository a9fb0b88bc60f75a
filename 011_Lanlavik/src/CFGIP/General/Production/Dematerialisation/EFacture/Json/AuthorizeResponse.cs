using Newtonsoft.Json;

namespace Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture.Json
{
    /// <summary>
    /// Réponse de l'authentification à l'API de dématérialisation
    /// </summary>
    public class AuthorizeResponse
    {
        /// <summary>
        /// Jeton porté par les appels suivants
        /// </summary>
        [JsonProperty("token")]
        public string Token { get; set; }
    }
}
