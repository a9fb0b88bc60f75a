/*
 * Forwards each IScenarioActualisationService operation through the single-channel machinery
 * inherited from SingleChannelProxyBase, instead of calling an implementation directly. Every
 * method follows the same path: BeforeCall with the method name, then a loop that packs the
 * arguments into a SingleChannelCallParameter array in signature order with their declared types.
 * CallMethod is invoked with the interface type and an operation name, and its object result is
 * cast to the interface's return type. Any exception goes to OnExceptionCall with the attempt
 * count, which decides between another attempt and a rethrow. AfterCall always closes the call.
 * The class keeps no state beyond what the constructor hands to the base.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System.ServiceModel;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Proxy vers le service IScenarioActualisationService permettant d'appeler depuis le serveur
    /// les méthodes de ce service comme si on l'appelait depuis un poste client.</summary>
    public class IScenarioActualisationService_Proxy : SingleChannelProxyBase, IScenarioActualisationService
    {
        /// <summary>
        /// Hands the caller, service provider and client context unchanged to the base class. Every
        /// method here depends on that base state through BeforeCall, CallMethod, OnExceptionCall
        /// and AfterCall.
        /// </summary>
        public IScenarioActualisationService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Charge la liste des scenarii  d' actualisation utilisable sur un dossier.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="perimetreId">Identifiant du perimetre.</param>
        /// <returns>La liste des scenarii d'actualisation.</returns>
        public virtual BusinessResult<List<ScenarioActualisation>> ChargerListeScenarioActualisationJouable(Guid dossierId, Guid perimetreId)
        {
            // BeforeCall sits outside the try block. If it throws, no remote call is attempted and
            // the matching AfterCall in the finally block is not reached.
            this.BeforeCall("ChargerListeScenarioActualisationJouable");
            try
            {
                // Counts the failed attempts so far. It starts at 0, so the first failure is
                // reported to OnExceptionCall as attempt 0.
                int retryNumber = 0;
                // The loop has no bound of its own and leaves only through the return or the
                // rethrow. How many retries happen is decided entirely by OnExceptionCall.
                while (true)
                {
                    try
                    {
	                    // The array is rebuilt on every attempt. Its order, dossierId then
	                    // perimetreId, must match the parameter order of the service operation,
	                    // and each entry carries its declared type next to the value.
	                    SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[]{
		                    new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(perimetreId, typeof(System.Guid), SingleChannelCallParameterModifier.None)};
		
		                    // The cast is inside the try block. A result of an unexpected type
		                    // throws InvalidCastException, and OnExceptionCall handles it exactly
		                    // like a failure of the call itself.
		                    return (BusinessResult<List<ScenarioActualisation>>)this.CallMethod(typeof(IScenarioActualisationService), "ChargerListeScenarioActualisationJouable", parameters);
                    }
                    catch (Exception ex)
                    {
                        // Trace: the first call throws, and OnExceptionCall(ex, 0) returns true,
                        // so retryNumber becomes 1 and the loop sends again. The second call
                        // throws, and OnExceptionCall(ex, 1) returns false, so the original
                        // exception is rethrown with its stack intact by the bare throw.
                        if (this.OnExceptionCall(ex, retryNumber))
                            retryNumber++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // The finally block runs once per public call, not once per attempt. It runs
                // whether the method returned a result or rethrew.
                this.AfterCall("ChargerListeScenarioActualisationJouable");
            }
        }

        /// <summary>
        /// Actualiser un dossier au vu d'un scenario d'actualisation et d'un dossier étalon via son code.
        /// </summary>
        /// <param name="dossierCibleId">L'identifiant du dossier cible.</param>
        /// <param name="exerciceCibleId">L'identifiant de l'exercice cible.</param>
        /// <param name="domaineEtalonId">Id du domaine étalon.</param>
        /// <param name="dossierEtalonId">L'identifiant du dossier étalon.</param>
        /// <param name="perimetreEtalonId">Identifiant du perimetre étalon.</param>
        /// <param name="scenarioActualisationCode">Le code scénario d'actualisation à actualiser.</param>
        /// <param name="rapportId">Identifiant du rapport.</param>
        /// <param name="computerName">Nom de l'ordinateur.</param>
        /// <returns>Le rapport généré</returns>
        public virtual BusinessResult<TreatmentReport> Actualiser(System.Guid dossierCibleId, System.Guid exerciceCibleId, int domaineEtalonId, System.Guid dossierEtalonId, System.Guid perimetreEtalonId, string scenarioActualisationCode, System.Nullable<System.Guid> rapportId, string computerName, string userCode)
        {
            // Both Actualiser overloads report the same name, "Actualiser", to BeforeCall and
            // AfterCall. Only the operation name given to CallMethod tells them apart.
            this.BeforeCall("Actualiser");
            try
            {
                int retryNumber = 0;
                while (true)
                {
                    try
                    {
	                    // Nine entries in signature order. domaineEtalonId is declared Int32, and
	                    // rapportId is declared Nullable<Guid>, so a null rapportId is still sent
	                    // with a known type even though a null value has no runtime type of its
	                    // own.
	                    SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[]{
		                    new SingleChannelCallParameter(dossierCibleId, typeof(System.Guid), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(exerciceCibleId, typeof(System.Guid), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(domaineEtalonId, typeof(Int32), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(dossierEtalonId, typeof(System.Guid), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(perimetreEtalonId, typeof(System.Guid), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(scenarioActualisationCode, typeof(String), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(rapportId, typeof(System.Nullable<Guid>), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(computerName, typeof(String), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(userCode, typeof(String), SingleChannelCallParameterModifier.None)};
		
		                    // "Actualiser1" selects this overload, the one that identifies the
		                    // scenario by its code, on the IScenarioActualisationService contract.
		                    // If the name or the parameter order drifts from the contract, the
		                    // call is routed to the wrong operation or fails.
		                    return (BusinessResult<TreatmentReport>)this.CallMethod(typeof(IScenarioActualisationService), "Actualiser1", parameters);
                    }
                    catch (Exception ex)
                    {
                        // Same retry rule as the other methods: a true result from OnExceptionCall
                        // sends the whole nine-parameter call again, and a false result rethrows.
                        if (this.OnExceptionCall(ex, retryNumber))
                            retryNumber++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("Actualiser");
            }
        }

        /// <summary>
        /// Actualiser un dossier au vu d'un scenario d'actualisation et d'un scenario étalon (évaluation de performances uniquement).
        /// </summary>
        /// <param name="dossierCibleId">L'identifiant du dossier cible.</param>
        /// <param name="exerciceCibleId">L'identifant de l'exercice cible.</param>
        /// <param name="scenarioActualisation">Informations sur le scenario d'actualisation en cours.</param>
        /// <param name="rapportId">L'identifant du rapport.</param>
        /// <param name="computerName">Nom de l'ordinateur.</param>
        /// <returns>Le rapport généré.</returns>
        public virtual BusinessResult<TreatmentReport> Actualiser(System.Guid dossierCibleId, System.Guid exerciceCibleId, ScenarioActualisation scenarioActualisation, System.Nullable<System.Guid> rapportId, string computerName, string userCode)
        {
            // Same bracketing name as the first overload, so BeforeCall and AfterCall see both
            // Actualiser calls alike.
            this.BeforeCall("Actualiser");
            try
            {
                int retryNumber = 0;
                while (true)
                {
                    try
                    {
	                    // Six entries. The whole ScenarioActualisation object travels in third
	                    // position in place of the étalon domain, dossier, périmètre and code that
	                    // the other overload sends separately.
	                    SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[]{
		                    new SingleChannelCallParameter(dossierCibleId, typeof(System.Guid), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(exerciceCibleId, typeof(System.Guid), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(scenarioActualisation, typeof(ScenarioActualisation), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(rapportId, typeof(System.Nullable<Guid>), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(computerName, typeof(String), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(userCode, typeof(String), SingleChannelCallParameterModifier.None)};
		
		                    // "Actualiser2" is the operation name that distinguishes this overload
		                    // from the code-based one behind "Actualiser1".
		                    return (BusinessResult<TreatmentReport>)this.CallMethod(typeof(IScenarioActualisationService), "Actualiser2", parameters);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryNumber))
                            retryNumber++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("Actualiser");
            }
        }

        /// <summary>
        /// Charger la liste des dossiers portant sur un scénario d'actualisation à jouer.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier en cours.</param>
        /// <param name="domaineId">Le domaine en cours.</param>
        /// <param name="perimetreId">Le perimetre en cours.</param>
        /// <returns>Un dictionnaire des scenarii d'actualisation et la liste des dossiers qui correspondent.</returns>
        public virtual BusinessResult<Dictionary<ScenarioActualisation, List<Dossier>>> ChargerListeDossierActuScenarioAJoue(Guid dossierId, int domaineId, Guid perimetreId)
        {
            // The name passed here must stay identical to the one in the matching AfterCall, so
            // the two calls pair up.
            this.BeforeCall("ChargerListeDossierActuScenarioAJoue");
            try
            {
                int retryNumber = 0;
                while (true)
                {
                    try
                    {
	                    // Three entries in signature order: a Guid, an Int32 and a Guid. The
	                    // domaine is an int here, while the dossier and périmètre are Guids.
	                    SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[]{
		                    new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(domaineId, typeof(Int32), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(perimetreId, typeof(System.Guid), SingleChannelCallParameterModifier.None)};
		
		                    // The object returned by CallMethod must be exactly a Dictionary keyed
		                    // by ScenarioActualisation with lists of Dossier as values. Any other
		                    // shape fails the cast and goes through the retry handling.
		                    return (BusinessResult<Dictionary<ScenarioActualisation, List<Dossier>>>)this.CallMethod(typeof(IScenarioActualisationService), "ChargerListeDossierActuScenarioAJoue", parameters);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryNumber))
                            retryNumber++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeDossierActuScenarioAJoue");
            }
        }

        /// <summary>
        /// Vérifier si le scénario a déjà été joue.
        /// </summary>
        /// <param name="domaineId">Domaine en cours.</param>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="domaineEtalonId">Domaine étalon.</param>
        /// <param name="dossierEtalonId">Le dossier étalon.</param>
        /// <param name="perimetreEtalonId">Identifiant du périmètre étalon.</param>
        /// <param name="codeScenario">Code du scenario.</param>
        /// <param name="dateModificationScenario">Date de Modification du scenario.</param>
        /// <returns>Indique si le scénario a déjà été joué.</returns>
        public virtual BusinessResult<bool> VerifierEstScenarioDejaJoue(int domaineId, System.Guid dossierId, int domaineEtalonId, System.Guid dossierEtalonId, System.Guid perimetreEtalonId, string codeScenario, System.DateTime dateModificationScenario)
        {
            // Each proxy method uses its own method name for BeforeCall and AfterCall.
            this.BeforeCall("VerifierEstScenarioDejaJoue");
            try
            {
                int retryNumber = 0;
                while (true)
                {
                    try
                    {
	                    // Seven entries mixing Int32, Guid, String and DateTime.
	                    // dateModificationScenario is sent as a value with its declared type,
	                    // together with the étalon identifiers and the scenario code.
	                    SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[]{
		                    new SingleChannelCallParameter(domaineId, typeof(Int32), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(domaineEtalonId, typeof(Int32), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(dossierEtalonId, typeof(System.Guid), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(perimetreEtalonId, typeof(System.Guid), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(codeScenario, typeof(String), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(dateModificationScenario, typeof(System.DateTime), SingleChannelCallParameterModifier.None)};
		
		                    // The boolean answer comes back wrapped in BusinessResult<bool>, and
		                    // the cast must match that generic type exactly.
		                    return (BusinessResult<bool>)this.CallMethod(typeof(IScenarioActualisationService), "VerifierEstScenarioDejaJoue", parameters);
                    }
                    catch (Exception ex)
                    {
                        // A retry resends every argument unchanged, because the array is rebuilt
                        // from the same method parameters on each pass.
                        if (this.OnExceptionCall(ex, retryNumber))
                            retryNumber++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierEstScenarioDejaJoue");
            }
        }

        /// <summary>
        /// Retourner tous les scénarii d'actualisations définis.
        /// </summary>
        /// <returns>Liste des scénarii.</returns>
        public virtual BusinessResult<List<ScenarioActualisation>> ChargerListeScenarioActualisation(int domaineEtalonId, System.Guid dossierEtalonId, System.Guid perimetreId)
        {
            // Unlike ChargerListeScenarioActualisationJouable, this load is keyed by the étalon
            // domain and dossier plus a périmètre, not by a target dossier.
            this.BeforeCall("ChargerListeScenarioActualisation");
            try
            {
                int retryNumber = 0;
                while (true)
                {
                    try
                    {
	                    // The order domaineEtalonId, dossierEtalonId, perimetreId must match the
	                    // service signature. The third entry uses the parameter named perimetreId.
	                    SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[]{
		                    new SingleChannelCallParameter(domaineEtalonId, typeof(Int32), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(dossierEtalonId, typeof(System.Guid), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(perimetreId, typeof(System.Guid), SingleChannelCallParameterModifier.None)};
		
		                    // Shares its result type, BusinessResult<List<ScenarioActualisation>>,
		                    // with ChargerListeScenarioActualisationJouable, but calls a different
		                    // operation name.
		                    return (BusinessResult<List<ScenarioActualisation>>)this.CallMethod(typeof(IScenarioActualisationService), "ChargerListeScenarioActualisation", parameters);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryNumber))
                            retryNumber++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeScenarioActualisation");
            }
        }

        /// <summary>
        /// Supprimer le scenario d'actualisation.
        /// </summary>
        /// <param name="domaineEtalonId">L'identifiant du domaine étalon.</param>
        /// <param name="dossierEtalonId">L'identifiant du dosier étalon.</param>
        /// <param name="perimetreEtalonId">L'identifiant du périmètre étalon.</param>
        /// <param name="scenarioActualisationCode">Le code scenario d'actualisation à supprimer.</param>
        /// <returns>Resultat de la suppression.</returns>
        public virtual BusinessResult SupprimerScenarioActualisation(int domaineEtalonId, System.Guid dossierEtalonId, System.Guid perimetreEtalonId, string scenarioActualisationCode)
        {
            // BeforeCall runs once before any attempt of the deletion, even if OnExceptionCall
            // later asks for a retry.
            this.BeforeCall("SupprimerScenarioActualisation");
            try
            {
                int retryNumber = 0;
                while (true)
                {
                    try
                    {
	                    // The scenario to delete is identified by the same four values, domain,
	                    // dossier, périmètre and code, in this order.
	                    SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[]{
		                    new SingleChannelCallParameter(domaineEtalonId, typeof(Int32), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(dossierEtalonId, typeof(System.Guid), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(perimetreEtalonId, typeof(System.Guid), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(scenarioActualisationCode, typeof(String), SingleChannelCallParameterModifier.None)};
		
		                    // The cast is to the non-generic BusinessResult, because the operation
		                    // carries no payload beyond its outcome.
		                    return (BusinessResult)this.CallMethod(typeof(IScenarioActualisationService), "SupprimerScenarioActualisation", parameters);
                    }
                    catch (Exception ex)
                    {
                        // If OnExceptionCall allows it, the deletion request is sent again with
                        // the same four values.
                        if (this.OnExceptionCall(ex, retryNumber))
                            retryNumber++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerScenarioActualisation");
            }
        }

        /// <summary>
        /// Enregistrer un scenario d'actualisation.
        /// </summary>
        /// <param name="scenarioActualisation">Le scenario d'actualisation à enregistrer.</param>
        /// <returns>Resultat de l'opération.</returns>
        public virtual BusinessResult EnregistrerScenarioActualisation(ScenarioActualisation scenarioActualisation)
        {
            // EnregistrerScenarioActualisation uses the same BeforeCall, retry and AfterCall
            // bracketing as the other methods.
            this.BeforeCall("EnregistrerScenarioActualisation");
            try
            {
                int retryNumber = 0;
                while (true)
                {
                    try
                    {
	                    // A single-entry array. The whole scenario object is the only argument,
	                    // typed as ScenarioActualisation.
	                    SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[]{
		                    new SingleChannelCallParameter(scenarioActualisation, typeof(ScenarioActualisation), SingleChannelCallParameterModifier.None)};
		
		                    // A non-generic BusinessResult is expected back, so a call that
		                    // returns a value of another type fails the cast.
		                    return (BusinessResult)this.CallMethod(typeof(IScenarioActualisationService), "EnregistrerScenarioActualisation", parameters);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryNumber))
                            retryNumber++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerScenarioActualisation");
            }
        }

        /// <summary>
        /// Enregistrer un rapport.
        /// </summary>
        /// <param name="dossierId">Le dossier du rapport.</param>
        /// <param name="domaineId">Id du domaine.</param>
        /// <param name="scenarioActualisation">Le scenario actu.</param>
        /// <param name="rapport">Le rapport à enregistrer.</param>
        /// <returns>ID du rapport.</returns>
        public virtual BusinessResult<TreatmentReport> EnregistrerRapport(System.Guid dossierId, int domaineId, ScenarioActualisation scenarioActualisation, TreatmentReport rapport)
        {
            // EnregistrerRapport follows the same bracketing as the other methods, with
            // "EnregistrerRapport" as its name.
            this.BeforeCall("EnregistrerRapport");
            try
            {
                int retryNumber = 0;
                while (true)
                {
                    try
                    {
	                    // Four entries in the order dossierId, domaineId, scenarioActualisation,
	                    // rapport. The report itself travels typed as TreatmentReport.
	                    SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[]{
		                    new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(domaineId, typeof(Int32), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(scenarioActualisation, typeof(ScenarioActualisation), SingleChannelCallParameterModifier.None),
		                    new SingleChannelCallParameter(rapport, typeof(TreatmentReport), SingleChannelCallParameterModifier.None)};
		
		                    // The result is cast to BusinessResult<TreatmentReport>, so the caller
		                    // gets a TreatmentReport back rather than a bare identifier.
		                    return (BusinessResult<TreatmentReport>)this.CallMethod(typeof(IScenarioActualisationService), "EnregistrerRapport", parameters);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryNumber))
                            retryNumber++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // AfterCall closes EnregistrerRapport whether it returned or rethrew, matching the
                // BeforeCall name it opened with.
                this.AfterCall("EnregistrerRapport");
            }
        }
    }
}
