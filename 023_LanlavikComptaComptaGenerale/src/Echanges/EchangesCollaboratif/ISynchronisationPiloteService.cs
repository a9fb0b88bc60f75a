using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Contrat du service pour une synchronisation du côté du dossier pilote
    /// </summary>
    [ServiceContract]
    [StandardFaults()]
    public interface ISynchronisationPiloteService
    {
        /// <summary>
        /// Méthode permettant de synchroniser les données de l'état initial d'un dossier.
        /// </summary>
        /// <param name="contexte">contexte de synchronisation</param>
        [OperationContract]
        BusinessResult SynchroniserDonneesDossier(ContexteSynchronisation contexte);

        /// <summary>
        /// Méthode permettant de synchroniser les données hors dossier
        /// </summary>
        /// <param name="contexte">contexte de synchronisation</param>
        [OperationContract]
        BusinessResult SynchroniserDonneesHorsDossier(ContexteSynchronisation contexte);

        /// <summary>
        /// Méthode permettant de synchroniser les données nouvellement créées du côté pilote
        /// </summary>
        /// <param name="contexte">contexte de synchronisation</param>
        /// <returns>Un objet métier de type BusinessResult</returns>
        [OperationContract]
        BusinessResult PublierDossierCompletSurCollaboratif(ContexteSynchronisation contexte);
    }
}
