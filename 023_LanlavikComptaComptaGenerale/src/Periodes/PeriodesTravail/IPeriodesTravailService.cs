using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail
{
    /// <summary>
    /// Interface du service PEP PeriodesTravailService 
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute()]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IPeriodesTravailService : Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Enregistrer les périodes de travail
        /// </summary>
        /// <param name="listePeriodeTravail">La liste des périodes de travail à enregistrer.</param>
        /// <returns>résultat de l'enregistrement.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerPeriodesTravail(System.Collections.Generic.List<PeriodeTravail> listePeriodeTravail);

        /// <summary>
        /// Charger la liste des périodes de travail
        /// </summary>
        /// <param name="dossierId">Id du dossier en cours</param>
        /// <returns>la liste de périodes de travail.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<PeriodeTravail>> ChargerListePeriodeTravail(System.Guid dossierId);


        /// <summary>
        /// Mettre à jour les périodes de travail à l'issue de la création d'un exercice par DEFAUT
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="dossierId">Id du dossier à traiter.</param>
        /// <param name="exerciceParDefaut">Id du nouvel exercice par défaut.</param>
        /// <returns>Retourne une vrai ou fausse.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult MajPeriodesSuiteExerciceParDefaut(int domaineId, Guid dossierId, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice exerciceParDefaut);

        /// <summary>
        /// Récupérer une période de travail
        /// </summary>
        /// <param name="idDossier">Id du dossier</param>
        /// <param name="typePeriodeTravail">Type de période de travail</param>
        /// <returns>Retourne une période de travail</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<PeriodeTravail> ChargerPeriodeTravail(Guid idDossier, TypePeriodeTravail typePeriodeTravail);

        /// <summary>
        /// Mettre à jour les périodes de travail suite à l'harmonisation
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="dateFinSpecifique">date fin a appliquée dans les périodes de travail</param>
        /// <returns></returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult MajPeriodesSuiteHarmonisation(int domaineId, Guid dossierId, DateTime? dateFinSpecifique);
    }
}
