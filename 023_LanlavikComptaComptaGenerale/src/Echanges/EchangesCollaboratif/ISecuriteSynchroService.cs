using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.ServiceModel;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Interface du service des données sécurité pour le collaboratif
    /// </summary>
    [ServiceContract]
    [StandardFaults()]
    public interface ISecuriteSynchroService : IServiceBase
    {
        /// <summary>
        /// Service à appeler pour envoyer les données sur la sécurité des licences.
        /// </summary>
        /// <param name="paramEchangeLicences">paramètre de l'echange</param>
        /// <returns>résultat métier</returns>
        [OperationContract]
        BusinessResult ReceptionnerLicencesSecondairesSurCollaboratif(ParamEchangeLicences paramEchangeLicences);

        /// <summary>
        /// Service à appeler pour envoyer la clé SSO.
        /// </summary>
        /// <param name="traitementId">Id de traitement</param>
        /// <param name="utilisateur">L'utilisateur</param>
        /// <returns>résultat métier</returns>
        [OperationContract]
        BusinessResult SynchroniserCleSSODepuisComptaSurCollaboratif(System.Guid traitementId, string utilisateur);
    }
}
