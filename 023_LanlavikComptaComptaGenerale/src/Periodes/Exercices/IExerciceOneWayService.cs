using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Progiciel.Data;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise;


namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Interface du service IExerciceOneWayService
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute()]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IExerciceOneWayService : Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Evènement d'envoi de statistiques pour les nbEcrMvt
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours.</param>
        [System.ServiceModel.OperationContractAttribute(IsOneWay = true)]
        void MettreAJourNbEcriMvtExerciceGI(Guid dossierId);

        /// <summary>
        /// Evènement d'envoi des DateDeb - Fin au dictionnaire
        /// </summary>
        /// <param name="codeDossier"> Code dossier </param>
        [System.ServiceModel.OperationContractAttribute(IsOneWay = true)]
        void HarmoniserListeExercicesGI(string codeDossier);

        /// <summary>
        /// Supprimer un exercice clos
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours.</param>
        /// <param name="exerciceId">Identifiant de l'exercice à supprimer.</param>
        /// <param name="rapportId">Identifiant du rapport en train d'être crée.</param>
        [System.ServiceModel.OperationContractAttribute(IsOneWay = true)]
        void SupprimerExerciceClos(Guid dossierId, Guid exerciceId, Guid rapportId);

        /// <summary>
        /// Supprimer le dernier exercice ouvert
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours.</param>
        /// <param name="exerciceId">Identifiant de l'exercice à supprimer.</param>
        /// <param name="rapportId">Identifiant du rapport en train d'être crée.</param>
        [System.ServiceModel.OperationContractAttribute(IsOneWay = true)]
        void SupprimerDernierExerciceActif(Guid dossierId, Guid exerciceId, Guid rapportId);
    }
}
