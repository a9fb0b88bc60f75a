/*
 * Declares the WCF contract for actualisation scenarios: listing those playable or defined for an
 * etalon, running one against a target dossier and exercise, checking whether one was already
 * played, saving or deleting one, and storing a TreatmentReport for a run. Runs and report saves
 * return a TreatmentReport inside the BusinessResult.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    [ServiceContract(Name = "IScenarioActualisationService")]
    [StandardFaults]
    public interface IScenarioActualisationServiceDynamic_ForWCF
    {
        [OperationContractAttribute]
        BusinessResult<List<ScenarioActualisation>> ChargerListeScenarioActualisationJouable(Guid dossierId,Guid perimetreId);

        /// <summary>
        /// WCF refuses two operations with the same name in one contract, so the Actualiser
        /// overloads are published as Actualiser1 and Actualiser2, the names clients call.
        /// </summary>
        [OperationContractAttribute(Name = "Actualiser1")]
        BusinessResult<TreatmentReport> Actualiser(Guid dossierCibleId, Guid exerciceCibleId, Int32 domaineEtalonId, Guid dossierEtalonId, Guid perimetreEtalonId, string scenarioActualisationCode, Guid? rapportId, String computerName, String userCode);

        /// <summary>
        /// Receives the ScenarioActualisation object itself instead of the etalon domain, dossier,
        /// perimetre and scenario code that Actualiser1 takes.
        /// </summary>
        [OperationContractAttribute(Name = "Actualiser2")]
        BusinessResult<TreatmentReport> Actualiser(Guid dossierCibleId, Guid exerciceCibleId, ScenarioActualisation scenarioActualisation, Guid? rapportId, String computerName, String userCode);

        [OperationContractAttribute]
        BusinessResult<Dictionary<ScenarioActualisation, List<Dossier>>> ChargerListeDossierActuScenarioAJoue(Guid dossierId, Int32 domaineId, Guid perimetreId);

        [OperationContractAttribute]
        BusinessResult<bool> VerifierEstScenarioDejaJoue(int domaineId, Guid dossierId, Int32 domaineEtalonId, Guid dossierEtalonId, Guid perimetreEtalonId, string codeScenario, DateTime dateModificationScenario);


        [OperationContractAttribute]
        BusinessResult<List<ScenarioActualisation>> ChargerListeScenarioActualisation(int domaineEtalonId, Guid dossierEtalonId, Guid perimetreId);

        [OperationContractAttribute]
        BusinessResult SupprimerScenarioActualisation(int domaineEtalonId, Guid dossierEtalonId, Guid perimetreEtalonId, string scenarioActualisationCode);

        [OperationContractAttribute]
        BusinessResult EnregistrerScenarioActualisation(ScenarioActualisation scenarioActualisation);

        [OperationContractAttribute]
        BusinessResult<TreatmentReport> EnregistrerRapport(Guid dossierId, Int32 domaineId, ScenarioActualisation scenarioActualisation, TreatmentReport rapport);
    }
}
