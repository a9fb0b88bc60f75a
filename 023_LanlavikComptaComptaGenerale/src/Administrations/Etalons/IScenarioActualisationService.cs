using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Service permettant de gérer les scénarios d'actualisation
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IScenarioActualisationService : IServiceBase
    {
        /// <summary>
        /// Méthode permettant de charger la liste des scénario d'actualisation
        /// jouables sur un dossier
        /// </summary>
        /// <param name="dossierId">Le dossier sur lequel les scénarii seront jouables</param>
        /// <param name="perimetreId">Le périmètre d'actualisation</param>
        [OperationContract]
        BusinessResult<List<ScenarioActualisation>> ChargerListeScenarioActualisationJouable(Guid dossierId, Guid perimetreId);

        /// <summary>
        /// Méthode permettant de jouer un scénario d'actualisation sur un dossier à partir des paramètres
        /// </summary>
        /// <param name="dossierCibleId">Le Dossier cible</param>
        /// <param name="exerciceCibleId">L'exercice de travail cible</param>
        /// <param name="domaineEtalonId">Le domaine du dossier étalon</param>
        /// <param name="dossierEtalonId">Le dossier étalon</param>
        /// <param name="perimetreEtalonId">Le périmètre l'étalon</param>
        /// <param name="scenarioActualisationCode">Le code du scénario à jouer</param>
        /// <param name="rapportId">L'identifiant du rapport s'il s'agit d'une nouvelle exécution</param>
        /// <returns>Le rapport avec y compris les éxecutions de traitements réalisées</returns>
        [OperationContract(Name = "Actualiser1")]
        BusinessResult<TreatmentReport> Actualiser(
            Guid dossierCibleId,
            Guid exerciceCibleId,
            int domaineEtalonId,
            Guid dossierEtalonId,
            Guid perimetreEtalonId,
            string scenarioActualisationCode,
            Guid? rapportId,
			System.String computerName,
		    System.String userCode);

        /// <summary>
        /// Méthode permettant de jouer un scénario d'actualisation sur un dossier à partir d'un scénario
        /// </summary>
        /// <param name="dossierCibleId">Le Dossier cible</param>
        /// <param name="exerciceCibleId">L'exercice de travail cible</param>
        /// <param name="scenarioActualisation">Le scénario d'actualisation</param>
        /// <param name="rapportId">L'identifiant du rapport s'il s'agit d'une nouvelle exécution</param>
        /// <returns>Le rapport avec y compris les éxecutions de traitements réalisées</returns>
        [OperationContract(Name = "Actualiser2")]
        BusinessResult<TreatmentReport> Actualiser(
			Guid dossierCibleId,
			Guid exerciceCibleId,
			ScenarioActualisation scenarioActualisation,
			Guid? rapportId,
			System.String computerName,
			System.String userCode);

        /// <summary>
        /// Methode pour l'affichage des dépendances dossiers étalons en activités.
        /// </summary>
        /// <returns>RetourBase</returns>
        [OperationContract]
        BusinessResult<Dictionary<ScenarioActualisation, List<Dossier>>> ChargerListeDossierActuScenarioAJoue(Guid dossierId, int domaineId, Guid perimetreId);

        /// <summary>
        /// Méthode permettant de vérifier si le scénario passé en paramètre a déjà été joué sur le dossier donné en paramètre
        /// </summary>
        /// <param name="domaineEtalonId">Le domaine du dossier étalon</param>
        /// <param name="dossierEtalonId">Le dossier étalon</param>
        /// <param name="perimetreEtalonId">Le périmètre l'étalon</param>
        /// <param name="codeScenario">Le code du scénario à vérifier</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> VerifierEstScenarioDejaJoue(int domaineId, Guid dossierId, int domaineEtalonId, Guid dossierEtalonId, Guid perimetreEtalonId, string codeScenario, DateTime dateModificationScenario);

        /// <summary>
		/// Méthode permettant de charger la liste des scénario d'actualisation à partir du dossier étalon
		/// </summary>
		/// <param name="domaineEtalonId"></param>
		/// <param name="dossierEtalonId"></param>
		/// <returns></returns>
		[OperationContract]
        BusinessResult<List<ScenarioActualisation>> ChargerListeScenarioActualisation(int domaineEtalonId, Guid dossierEtalonId, Guid perimetreId);

        /// <summary>
        /// Méthode permettant de supprimer une actualisation
        /// </summary>
        /// <param name="domaineEtalonId"></param>
        /// <param name="dossierEtalonId"></param>
        /// <param name="perimetreEtalonId"></param>
        /// <param name="scenarioActualisationCode"></param>
        /// <returns></returns>
        [OperationContract]
		BusinessResult SupprimerScenarioActualisation(int domaineEtalonId, Guid dossierEtalonId, Guid perimetreEtalonId, string scenarioActualisationCode);

		/// <summary>
		/// Méthode permettant d'enregistrer un scénario d'actualisation
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		BusinessResult EnregistrerScenarioActualisation(ScenarioActualisation scenarioActualisation);

        /// <summary>
        /// Méthode permettant d'enregistrer un rapport
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="domaineId"></param>
        /// <param name="scenarioActualisation"></param>
        /// <param name="rapport"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<TreatmentReport> EnregistrerRapport(Guid dossierId, int domaineId, ScenarioActualisation scenarioActualisation, TreatmentReport rapport);
    }
}
