
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;

using Lanlavik.Data;

using System.Net.Http;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive
{
    /// <summary>
    /// Contrat des données nécessaire pour la communication avec la plateforme en Envoi
    /// </summary>
    public interface IFournisseurDonneesMigrationLiveEnvoi : IFournisseurDonneesMigrationLiveBase
    {
        /// <summary>
        /// Envoyer le fichier Migration Live
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="body"></param>
        /// <param name="uri"></param>
        /// <param name="httpMethod"></param>
        /// <param name="isJsonPatch"></param>
        /// <param name="notificationProgression"></param>
        /// <returns></returns>
        BusinessResult EnvoyerFichierMigrationLive(int domaineId, object body, string uri, HttpMethod httpMethod, bool isJsonPatch, INotificationProgression notificationProgression);

        /// <summary>
        /// Corps de la requête
        /// </summary>
        /// <returns></returns>
        object GetRequestBody();

        /// <summary>
        /// Fournir la HttpMethod
        /// </summary>
        /// <returns></returns>
        HttpMethod GetHttpMethod();

        /// <summary>
        /// Le fichier a envoyer est un Json
        /// </summary>
        /// <returns></returns>
        bool GetFileIsJson();
    }
}
