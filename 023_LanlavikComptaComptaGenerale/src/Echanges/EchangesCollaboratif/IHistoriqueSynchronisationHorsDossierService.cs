using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.ServiceModel;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Interface du service métier pour l'historique de synchronisation des données hors du plan comptable.
    /// </summary>
    [ServiceContract]
    [StandardFaults()]
    public interface IHistoriqueSynchronisationHorsDossierService : IServiceBase
    {
        /// <summary>
        /// Méthode permettant de mettre à jour la date de dernière synchro
        /// </summary>
        /// <param name="niveauContenu">niveau au quelle ajouter la date de synchronisation</param>
        /// <param name="dateHeureDerniereSynchro">date à consigner dans la zone dédiée pour les dernières synchro effectuées</param>
        /// <returns>Un résultat métier</returns>
        [OperationContract]
        BusinessResult EnregistrerDateDerniereSynchro(NiveauContenuSynchronisation niveauContenu, DateTime dateHeureDerniereSynchro);

        /// <summary>
        /// Méthode permettant de lire la date de dernière synchro
        /// </summary>
        /// <param name="niveauContenu">niveau au quelle ajouter la date de synchronisation</param>
        /// <returns>Un résultat métier contenant la date de la dernière synchro</returns>
        [OperationContract]
        BusinessResult<DateTime?> LireDateDerniereSynchro(NiveauContenuSynchronisation niveauContenu);
    }
}
