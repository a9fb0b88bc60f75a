using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Periodes
{
    /// <summary>
    /// Interface du service PeriodeService
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute()]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IPeriodeService : Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Indique si le traitement est possible depuis une date.
        /// </summary>
        /// <param name="dossierId">Dossier traité.</param>
        /// <param name="datePeriode">Date depuis laquelle vérifier l'existence de visa.</param>
        /// <returns>True si la validation de l'opération peut être effectuée. False dans le cas contraire.</returns>
        /// <remarks>
        /// Ne peut pas être remplacé par l'appel de la méthode existante 'ExisteVisaIsareviseDepuisDate' pour des raisons de compatibilité.
        /// </remarks>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> ExisteVisaIsareviseDepuisDate(System.Guid dossierId, System.DateTime datePeriode);

        /// <summary>
        /// Indique si le traitement est possible depuis une date.
        /// </summary>
        /// <param name="dossierId">Dossier traité.</param>
        /// <param name="periodeId">Période a partir de laquelle il faut vérifier l'existance de visa.</param>
        /// <returns>True si la validation de l'opération peut être effectuée. False dans le cas contraire.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> ExisteVisaIsareviseDepuisId(System.Guid dossierId, System.Guid periodeId);

        /// <summary>
        /// Dit si la période de situation est close ou non depuis un numéro de période.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier dans lequel on travaille.</param>
        /// <param name="periodeId">Identifiant de la période de situation concernée.</param>
        /// <returns>True si close false si ouverte.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> EstSituationCloseDepuisId(System.Guid dossierId, System.Guid periodeId);
         
        /// <summary>
        /// Dit si la période de situation est close ou non depuis une date de fin.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier dans lequel on travaille.</param>
        /// <param name="dateFinPeriode">Date de fin de la période de situation concernée.</param>
        /// <returns>True si close false si ouverte.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> EstSituationCloseDepuisDate(System.Guid dossierId, System.DateTime dateFinPeriode);

        /// <summary>
        /// Vérifie si une période cosmos existe.
        ///Période CO1.
        ///    StartDate >= '19000101'
        ///    and endDate <= '19000131')
        /// </summary>
        /// <param name="dossierId">Dossier concerné</param>
        /// <param name="startDate">Date de début de la période</param>
        /// <param name="endDate">Date de fin de la période</param>
        /// <returns>True si la période cosmos existe sinon False.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> ExistePeriode(System.Guid dossierId, System.DateTime startDate, System.DateTime endDate);

        /// <summary>
        /// Charge une période de situation par son Id .
        /// </summary>
        /// <param name="dossierId">Id du dossier en cours.</param>
        /// <param name="periodeId">Id de la période de situation à charger.</param>
        /// <returns>Une instance de période si elle existe ou null.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Periode> ChargerPeriodeParId(System.Guid dossierId, System.Guid periodeId);

        /// <summary>
        /// Charge une période de situation pour un exercice donné.
        /// </summary>
        /// <param name="dossierId">Id du dossier en cours.</param>
        /// <param name="exerciceId">Id de l'exercice à charger.</param>
        /// <returns>Une instance de période de situation ou null.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Periode> ChargerPeriodePourExercice(System.Guid dossierId, System.Guid exerciceId);

        /// <summary>
        /// Charger la liste des périodes de situation pour un dossier.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier traité.</param>
        /// <param name="niveauContenuPeriode">niveau de contenu du retour mi-leger, avec soldes ou complet (bilan et positionnement fiscal obligatoires pour bilan fiscal).</param>
        /// <returns>La liste des périodes de situation.</returns>
        /// <remarks>Le niveau de contenu mimimal ne charge que l'id, les dates et les visas.</remarks>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Periode>> ChargerListePeriodeDossier(System.Guid dossierId, NiveauContenuPeriode niveauContenuPeriode);

        /// <summary>
        /// Enregistrer un commentaire sur la periode / situation.
        /// </summary>
        /// <param name="dossierId">Id du dossier en cours.</param>
        /// <param name="periodId">id de la période.</param>
        /// <param name="commentaire">Commentaire saise par l'utilisateur.</param>
        /// <returns>résultat vrai ou faux.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerCommentairePeriode(System.Guid dossierId, System.Guid periodId, string commentaire);
        
        /// <summary>
        /// Enregistrer un visa pour une situation de période.
        /// </summary>
        /// <param name="visa">Visa correspondant à la situation de période à réviser.</param>
        /// <param name="commentaire">Commentaire saise par l'utilisateur.</param>
        /// <returns>résultat vrai ou faux.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerVisaEtCommentairePeriode(PerioVisa visa, string commentaire);

        /// <summary>
        /// Enregistrer la période dans cosmos.
        /// </summary>
        /// <param name="periode">Période à enregistrer.</param>
        /// <returns>Le résultat de l'enregistrement et eventuelement les Id.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerPeriode(Periode periode);

        /// <summary>
        /// Enregistrer la situation dans cosmos.
        /// </summary>
        /// <param name="periode">Situation à enregistrer.</param>
        /// <param name="recalcul">Changement pour provoquer le recalcul de la situation (en cas de modification d'une période N ou de changement de visa).</param>
        /// <returns>Le résultat de l'enregistrement.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerSituation(Periode periode, bool recalcul);

        /// <summary>
        /// Supprimer la situation dans cosmos.
        /// </summary>
        /// <param name="dossierId">Id du dossier en cours.</param>
        /// <param name="periodeId">Situation à Supprimer.</param>
        /// <param name="exerciceId">Id exercice de la situation à Supprimer.</param>
        /// <returns>Le résultat de la suppression.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> SupprimerPeriodeSituation(System.Guid dossierId, System.Guid periodeId, System.Guid exerciceId);

        /// <summary>
        /// Vérifie si il y a des écritures de performances avec des dates ultérieures à un date donnée
        /// </summary>
        /// <param name="dossierId">Dossier ID</param>
        /// <param name="exerciceId">Exercice ID</param>
        /// <param name="dtFin">Date à vérifier sur la derrnière période</param>
        /// <returns>Retourne si la date n'est pas la derrniére valide</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> ControlerEcritureANouveauxNMoins1(System.Guid dossierId, System.Guid exerciceId, System.DateTime dtFin);

        /// <summary>
        /// Charge la situation d'harmonisation.
        /// </summary>
        /// <param name="dossierId">Dossier traité.</param>
        /// <param name="exerciceId">Exercice traité</param>
        /// <returns>Situation d'harmonisation.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Periode> ChargerSituationHarmonisation(System.Guid dossierId, System.Guid exerciceId);

        /// <summary>
        /// Charge la liste des situations pour le contrôle de cohérence des soldes N1/N du contrôle Isacafi
        /// </summary>
        /// <param name="domaineId">Domaine traité.</param>
        /// <param name="dossierId">Dossier traité.</param>
        /// <returns>Liste des idéntifiants de situation.</returns>        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<List<System.Guid>> ChargerListeSituationsBalAna(int domaineId, System.Guid dossierId);
    }
}
