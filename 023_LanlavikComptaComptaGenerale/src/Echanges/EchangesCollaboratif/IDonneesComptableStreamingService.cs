using Lanlavik.Compta.External.Collaboratif;
using Lanlavik.ServiceModel;
using System.ServiceModel;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Service pour l'échange des données comptables collaboratif
    /// </summary>
    [ServiceContract()]
    [StandardFaults()]
    public interface IDonneesComptableStreamingService : IServiceBase
    {
        /// <summary>
        /// Méthode Service pour Obtenir les modifications depuis le collaboratif
        /// </summary>
        /// <param name="modifCollaboratifparametre"> les parametres d'obtention </param>
        /// <returns>Objet Reponse</returns>
        [OperationContract]
        ModifCollaboratifStreamResponse ObtenirModifDonneesComptaDepuisCollaboratif(ObtenirModifCollaboratifStreamParameters modifCollaboratifparametre);

        /// <summary>
        /// Service pour réceptioner les données comptable
        /// </summary>
        /// <param name="modifparametre"> les parametres de réception </param>
        /// <returns>Objet de la réponse</returns>
        [OperationContract]
        IntegrationModifCollaboratifResponse ReceptionnerDonneesComptaSurCollaboratif(ModifCollaboratifStreamParameters modifparametre);
    }
}
