namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>
    /// Préparer l'harmonisation d'un dossier
    /// </summary>
    [ServiceContract, StandardFaults]
    public interface IHarmonisationDossierService : IServiceBase
    {
        /// <summary>
        /// Indique si le scénario est joué sur le dossier
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="scenarioDomaineId">Domaine de compta du scénario</param>
        /// <param name="scenarioDossierId">Guid du dossier lié au scénario</param>
        /// <param name="scenarioPerimetreId">Guid du périmètre rattaché au scénario</param>
        /// <param name="scenarioCode">Code du scénario</param>
        /// <returns>true si le scénario est joué</returns> 
        [OperationContract]
        BusinessResult<bool> EstScenarioJoueSurDossier(Guid dossierId, int scenarioDomaineId, Guid scenarioDossierId, Guid scenarioPerimetreId, string scenarioCode);

        /// <summary>
        /// Effectue toutes les tâches préalables à l'harmonisation
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="verifierEcrituresValidees">Vrai si l'on doit vérifier qu'il n'y a pas d'écritures validation incohérentes</param>
        /// <param name="verifierVisas">Vrai si l'on doit vérifier qu'il n'y a pas de visa GB incohérents</param>
        /// <returns>Résultat de l'opération</returns>
        [OperationContract]
        BusinessResult PreparerHarmonisationDossier(Guid dossierId, bool verifierEcrituresValidees, bool verifierVisas);

        /// <summary>
        /// Prépare les données nécessaires à l'autorisation de supporession ou modification du paramétrage TVA pour les clients Gestion commerciale
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="listeCorrespondanceTva">La liste des correspondances de TVA</param>
        /// <returns>La liste des taux de TVA concernés</returns>
        [OperationContract]
        BusinessResult<List<CodeValeurTauxTVA>> PreparerDemandeAutorisationGC(Guid dossierId, List<CorrespondanceTVA> listeCorrespondanceTva);

        /// <summary>
        /// Prépare l'harmonisation des comptes de la Gestion commerciale dont le code a changé
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="listeComptesGc">La liste des comptes de la GC dont le code a changé</param>
        /// <returns>Résultat de l'opération</returns>
        [OperationContract]
        BusinessResult PreparerHarmonisationComptesGC(Guid dossierId, List<string> listeComptesGc);

        /// <summary>
        /// Harmoniser les activites du dossier.
        /// </summary>
        /// <param name="dossierId">Guid du dossier.</param>
        /// <param name="scenarioDomaineId">Id du domaine.</param>
        /// <param name="scenarioDossierId">Id du dossier.</param>
        /// <param name="scenarioPerimetreId">Id du périmètre.</param>
        /// <param name="scenarioCode">Code du scénario.</param>
        /// <param name="rapportTraitementId">Id du rapport de traitement.</param>
        /// <returns><see cref="BusinessResult"/></returns>
        [OperationContract]
        BusinessResult<ResultatHarmonisation<CorrespondanceActivites>> HarmoniserActivites(Guid dossierId, int scenarioDomaineId, Guid scenarioDossierId, Guid scenarioPerimetreId, string scenarioCode, Guid rapportTraitementId);

        /// <summary>
        /// Harmoniser les quantités.
        /// </summary>
        /// <param name="dossierId">Guid du dossier.</param>
        /// <param name="scenarioDomaineId">Id du domaine.</param>
        /// <param name="scenarioDossierId">Id du dossier.</param>
        /// <param name="scenarioPerimetreId">Id du périmètre.</param>
        /// <param name="scenarioCode">Code du scénario.</param>
        /// <param name="rapportTraitementId">Id du rapport de traitement.</param>
        /// <returns><see cref="BusinessResult"/></returns>
        [OperationContract]
        BusinessResult<ResultatHarmonisation<CorrespondanceQuantites>> HarmoniserQuantites(Guid dossierId, int scenarioDomaineId, Guid scenarioDossierId, Guid scenarioPerimetreId, string scenarioCode, Guid rapportTraitementId);

        /// <summary>
        /// Harmoniser les comptes du dossier cible avec ceux du scénario.
        /// </summary>
        /// <param name="dossierId">Guid du dossier.</param>
        /// <param name="scenarioDomaineId">Id du domaine.</param>
        /// <param name="scenarioDossierId">Id du dossier.</param>
        /// <param name="scenarioPerimetreId">Id du périmètre.</param>
        /// <param name="scenarioCode">Code du scénario.</param>
        /// <param name="rapportTraitementId">Id du rapport de traitement.</param>
        /// <returns><see cref="BusinessResult"/></returns>
        [OperationContract]
        BusinessResult<ResultatHarmonisation<CorrespondanceComptes>> HarmoniserComptes(Guid dossierId, int scenarioDomaineId, Guid scenarioDossierId, Guid scenarioPerimetreId, string scenarioCode, Guid rapportTraitementId);

        /// <summary>
        /// Harmoniser les journaux.
        /// </summary>
        /// <param name="dossierId">Guid du dossier.</param>
        /// <param name="scenarioDomaineId">Id du domaine.</param>
        /// <param name="scenarioDossierId">Id du dossier.</param>
        /// <param name="scenarioPerimetreId">Id du périmètre.</param>
        /// <param name="scenarioCode">Code du scénario.</param>
        /// <param name="rapportTraitementId">Id du rapport de traitement.</param>
        /// <returns><see cref="BusinessResult"/></returns>
        [OperationContract]
        BusinessResult<ResultatHarmonisation<CorrespondanceJournaux>> HarmoniserJournaux(Guid dossierId, int scenarioDomaineId, Guid scenarioDossierId, Guid scenarioPerimetreId, string scenarioCode, Guid rapportTraitementId);

        /// <summary>
        /// Harmoniser les TVA.
        /// </summary>
        /// <param name="dossierId">Guid du dossier.</param>
        /// <param name="scenarioDomaineId">Id du domaine.</param>
        /// <param name="scenarioDossierId">Id du dossier.</param>
        /// <param name="scenarioPerimetreId">Id du périmètre.</param>
        /// <param name="scenarioCode">Code du scénario.</param>
        /// <param name="rapportTraitementId">Id du rapport de traitement.</param>
        /// <returns><see cref="BusinessResult"/></returns>
        [OperationContract]
        BusinessResult<ResultatHarmonisation<CorrespondanceTVA>> HarmoniserTVA(Guid dossierId, int scenarioDomaineId, Guid scenarioDossierId, Guid scenarioPerimetreId, string scenarioCode, Guid rapportTraitementId);

        /// <summary>
        /// Harmoniser une liste de comptes pour la balance de situation.
        /// </summary>
        /// <param name="dossierId">Guid du dossier.</param>
        /// <param name="scenarioDomaineId">Id du domaine.</param>
        /// <param name="scenarioDossierId">Id du dossier.</param>
        /// <param name="scenarioPerimetreId">Id du périmètre.</param>
        /// <param name="scenarioCode">Code du scénario.</param>
        /// <param name="rapportTraitementId">Id du rapport de traitement.</param>
        /// <param name="listeCorrespondanceNonTraitee">Liste des correspondance non traitée.</param>
        /// <returns><see cref="BusinessResult"/></returns>
        [OperationContract]
        BusinessResult HarmoniserComptesBalanceSituation(Guid dossierId, int scenarioDomaineId, Guid scenarioDossierId, Guid scenarioPerimetreId, string scenarioCode, Guid rapportTraitementId, List<CorrespondanceComptes> listeCorrespondanceNonTraitee);

        /// <summary>
        /// Harmoniser des activités pour la balance de situation.
        /// </summary>
        /// <param name="dossierId">Guid du dossier.</param>
        /// <param name="scenarioDomaineId">Id du domaine.</param>
        /// <param name="scenarioDossierId">Id du dossier.</param>
        /// <param name="scenarioPerimetreId">Id du périmètre.</param>
        /// <param name="scenarioCode">Code du scénario.</param>
        /// <param name="rapportTraitementId">Id du rapport de traitement.</param>
        /// <param name="listeCorrespondanceNonTraitee">Liste des correspondance non traitée.</param>
        /// <returns><see cref="BusinessResult"/></returns>
        [OperationContract]
        BusinessResult HarmoniserActivitesBalanceSituation(Guid dossierId, int scenarioDomaineId, Guid scenarioDossierId, Guid scenarioPerimetreId, string scenarioCode, Guid rapportTraitementId, List<CorrespondanceActivites> listeCorrespondanceNonTraitee);
    }    
}
