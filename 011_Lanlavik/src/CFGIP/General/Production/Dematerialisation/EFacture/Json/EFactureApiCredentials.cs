using System;

namespace Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture.Json
{
    /// <summary>
    /// Identifiants d'accès aux API Cecurity d'un abonnement
    /// </summary>
    public class EFactureApiCredentials
    {
        /// <summary>
        /// Clé de l'API
        /// </summary>
        public string ApiKey { get; set; }

        /// <summary>
        /// Identifiant de connexion
        /// </summary>
        public string Login { get; set; }

        /// <summary>
        /// Mot de passe
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Identifiant de l'abonnement
        /// </summary>
        public Guid SubcriptionId { get; set; }
    }
}
