using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture
{
    /// <summary>
    /// Interface du service permettant d'envoyer un fichier DEX à ElreNex
    /// Toutes les méthodes de ce service sont bloquantes jusqu'à réception de la réponse d'ElreNex
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IElreNexIntegrationDEXService : IServiceBase
    {
        /// <summary>
        /// Méthode permettant d'envoyer un fichier DEX à ElreNex
        /// </summary>
        /// <param name="dossier">Informations des authentifications et base de données à communiquer à ElreNex</param>
        /// <param name="idTraitementTransaction">L'id de traitement</param>
        /// <param name="cheminFichierDex">Chemin de fichier DEX</param>
        /// <returns>Un objet métier avec un objet de derniers statuts</returns>
        [OperationContract]
        BusinessResult<ElreNexRetourIntegrationDEX> IntegrerFichierDEX(Guid idTraitementTransaction, Dossier dossier, string cheminFichierDex);
    }
}
