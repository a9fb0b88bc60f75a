using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.ServiceModel;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture
{
    /// <summary>
    /// Interface du service permettant de manager l'intégration d'un fichier DEX à ElreNex
    /// Toutes les méthodes de ce service ne sont pas bloquantes, le client Wcf appelant est libéré directement
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IElreNexManagerService : IServiceBase
    {
        /// <summary>
        /// Callback pour informer du résutat de l'appel de intégration d'un fichier DEX à ElreNex
        /// </summary>
        /// <param name="estDownloadEnable">Statut du téléchargement</param>
        /// <param name="authenticateResult">Informations de l'utilisateur authentifié</param>
        [OperationContract(IsOneWay = true)]
        void Actualiser(bool estDownloadEnable, AuthenticationResult authenticateResult);
    }
}
