namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>
    /// Service de gestion des scénarios.
    /// </summary>
    [ServiceContract, StandardFaults]
    public interface IScenarioHarmonisationService : IServiceBase
    {
        /// <summary>
        /// Charge la liste des scénarios d'un dossier.
        /// </summary>
        /// <param name="domaineId">Id du domaine de compta.</param>
        /// <param name="dossierId">Guid du dossier.</param>
        /// <param name="perimetreId">Id du périmètre.</param>
        /// <returns><see cref="BusinessResult"/></returns>
        [OperationContract]
        BusinessResult<List<ScenarioHarmonisation>> ChargerListeScenarioHarmonisation(int domaineId, Guid dossierId, Guid perimetreId);

        /// <summary>
        /// Enregistre un scénario d'harmonisation.
        /// </summary>
        /// <param name="scenarioHarmonisation">Scénario d'harmonisation.</param>
        /// <returns><see cref="BusinessResult"/></returns>
        [OperationContract]
        BusinessResult EnregistrerScenarioHarmonisation(ScenarioHarmonisation scenarioHarmonisation);

        /// <summary>
        /// Supprimer un scénario d'harmonisation.
        /// </summary>
        /// <param name="domaineId">Id du domaine de compta.</param>
        /// <param name="dossierId">Id du dossier.</param>
        /// <param name="perimetreId">Id du périmètre.</param>
        /// <param name="scenarioHarmonisationCode">Code du scénario d'harmonisation.</param>
        /// <returns><see cref="BusinessResult"/></returns>
        [OperationContract]
        BusinessResult SupprimerScenarioHarmonisation(int domaineId, Guid dossierId, Guid perimetreId, string scenarioHarmonisationCode);

        /// <summary>
        /// Charge la liste des scénarios Jouable.
        /// </summary>
        /// <param name="domaineId">Id du domaine de compta.</param>
        /// <param name="dossierId">Guid du dossier.</param>
        /// <param name="perimetreId">Id du périmètre.</param>
        /// <returns><see cref="BusinessResult"/></returns>
        [OperationContract]
        BusinessResult<List<ScenarioHarmonisation>> ChargerListeScenarioHarmonisationJouable(int domaineId, Guid dossierId, Guid perimetreId);

        /// <summary>
        /// Retourner la liste des dossiers candidats à une harmonisation.
        /// </summary>
        /// <param name="domaineId">Id du domaine de compta.</param>
        /// <param name="dossierId">Guid du dossier.</param>
        /// <param name="perimetreId">Id du périmètre.</param>
        /// <param name="code">Code du scénario.</param>
        /// <returns><see cref="BusinessResult"/></returns>
        [OperationContract]
        BusinessResult<List<DossierCandidatHarmo>> ChargerListeDossierCandidatHarmo(int domaineId, Guid dossierId, Guid perimetreId, string code);

        /// <summary>
        /// Charger la liste des scénarios automatique.
        /// </summary>
        /// <param name="domaineId">Id du domaine de compta.</param>
        /// <param name="dossierId">Guid du dossier.</param>
        /// <param name="perimetreId">Id du périmètre.</param>
        /// <returns><see cref="BusinessResult"/></returns>
        [OperationContract]
        BusinessResult<Dictionary<Guid, List<ScenarioHarmonisation>>> ChargerListeScenarioAutomatique(int domaineId, Guid dossierId, Guid perimetreId);

        /// <summary>
        /// Charger un scénario d'harmonisation.
        /// </summary>
        /// <param name="domaineId">Id du domaine de compta.</param>
        /// <param name="dossierId">Guid du dossier.</param>
        /// <param name="perimetreId">Id du périmètre.</param>
        /// <param name="code">Code du scénario.</param>
        /// <param name="estComplet">Booléen pour charger toutes les informations.</param>
        /// <returns><see cref="BusinessResult"/></returns>
        [OperationContract]
        BusinessResult<ScenarioHarmonisation> ChargerScenarioHarmonisation(int domaineId, Guid dossierId, Guid perimetreId, string code, bool estComplet);
    }
}
