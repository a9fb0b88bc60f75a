/*
 * Receives calls made on the WCF-shaped scenario contract and forwards each one to an
 * IScenarioActualisationService held by the stub base as InnerInterface, the reverse of
 * ScenarioActualisationServiceDynamic_ForWCF_Adapter. Every method uses the same wrapper:
 * BeforeCall with the method name, then the inner call with identical arguments. On an exception,
 * OnExceptionCall chooses between retrying and rethrowing, and AfterCall runs in a finally block.
 * Results pass back unchanged, and the retry counter lives only for the duration of one call.
 */
using system = global::System;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
	/// <summary>
	/// Declares no constructor, so it is created through the base's parameterless constructor;
	/// InnerInterface is a member of StandardServiceStubBase and is not set here.
	/// </summary>
	public class ScenarioActualisationService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IScenarioActualisationService>, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.IScenarioActualisationServiceDynamic_ForWCF
	{
		/// <summary>
		/// Loads the list for dossierId and perimetreId by calling the service interface directly;
		/// the list object is returned without inspection.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisation>> ChargerListeScenarioActualisationJouable(System.Guid dossierId, System.Guid perimetreId)
		{
	        // Called before retryCount exists and outside the try, so an exception here skips both
	        // the inner call and AfterCall.
	        this.BeforeCall("ChargerListeScenarioActualisationJouable");
	        // Reset to zero on every call; it is the second argument OnExceptionCall receives and
	        // counts retries already made, not attempts made.
	        int retryCount = 0;
	        try
	        {
	            // Repeats the inner call until it returns or OnExceptionCall refuses a retry;
	            // there is no fixed cap in this method.
	            while (true)
	            {
	                try
	                {
	                    // A BusinessResult describing a business failure is not an exception, so
	                    // it leaves the loop at once and is not retried.
	                    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisation>> result = base.InnerInterface.ChargerListeScenarioActualisationJouable(dossierId, perimetreId);
	
	                    return result;
	                }
	                catch (system::Exception ex)
	                {
	                    // Example: a first failure calls OnExceptionCall(ex, 0); true sets
	                    // retryCount to 1 and the loop calls the service again; a false answer on
	                    // the second failure, OnExceptionCall(ex, 1), rethrows that exception with
	                    // its original stack trace via throw;.
	                    if (this.OnExceptionCall(ex, retryCount))
	                        retryCount++;
	                    else
	                        throw;
	                }
	            }
	        }
			finally
			{
				// Runs after the final attempt whatever its outcome, once per call and never once
				// per attempt.
				this.AfterCall("ChargerListeScenarioActualisationJouable");
			}
		}
	
		/// <summary>
		/// Keyed overload of Actualiser: the scenario is given by domaineEtalonId, dossierEtalonId,
		/// perimetreEtalonId and scenarioActualisationCode, and a null rapportId goes through as
		/// null.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> Actualiser(System.Guid dossierCibleId, System.Guid exerciceCibleId, int domaineEtalonId, System.Guid dossierEtalonId, System.Guid perimetreEtalonId, string scenarioActualisationCode, system::Nullable<System.Guid> rapportId, string computerName, string userCode)
		{
	        this.BeforeCall("Actualiser");
	        int retryCount = 0;
	        try
	        {
	            while (true)
	            {
	                try
	                {
	                    Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> result = base.InnerInterface.Actualiser(dossierCibleId, exerciceCibleId, domaineEtalonId, dossierEtalonId, perimetreEtalonId, scenarioActualisationCode, rapportId, computerName, userCode);
	
	                    return result;
	                }
	                catch (system::Exception ex)
	                {
	                    if (this.OnExceptionCall(ex, retryCount))
	                        retryCount++;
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
		/// Object overload of Actualiser; it shares the name "Actualiser" with the keyed overload
		/// in BeforeCall and AfterCall, so those hooks see both overloads as one operation.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> Actualiser(System.Guid dossierCibleId, System.Guid exerciceCibleId, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisation scenarioActualisation, system::Nullable<System.Guid> rapportId, string computerName, string userCode)
		{
	        this.BeforeCall("Actualiser");
	        int retryCount = 0;
	        try
	        {
	            while (true)
	            {
	                try
	                {
	                    Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> result = base.InnerInterface.Actualiser(dossierCibleId, exerciceCibleId, scenarioActualisation, rapportId, computerName, userCode);
	
	                    return result;
	                }
	                catch (system::Exception ex)
	                {
	                    if (this.OnExceptionCall(ex, retryCount))
	                        retryCount++;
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
		/// Hands back, unchanged, the dictionary that maps each ScenarioActualisation to its list
		/// of Dossier for dossierId, domaineId and perimetreId.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisation, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>>> ChargerListeDossierActuScenarioAJoue(System.Guid dossierId, int domaineId, System.Guid perimetreId)
		{
	        this.BeforeCall("ChargerListeDossierActuScenarioAJoue");
	        int retryCount = 0;
	        try
	        {
	            while (true)
	            {
	                try
	                {
	                    Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisation, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>>> result = base.InnerInterface.ChargerListeDossierActuScenarioAJoue(dossierId, domaineId, perimetreId);
	
	                    return result;
	                }
	                catch (system::Exception ex)
	                {
	                    if (this.OnExceptionCall(ex, retryCount))
	                        retryCount++;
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
		/// All seven arguments, dateModificationScenario included, are forwarded in order; the
		/// boolean answer comes from the inner service.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> VerifierEstScenarioDejaJoue(int domaineId, System.Guid dossierId, int domaineEtalonId, System.Guid dossierEtalonId, System.Guid perimetreEtalonId, string codeScenario, System.DateTime dateModificationScenario)
		{
	        this.BeforeCall("VerifierEstScenarioDejaJoue");
	        int retryCount = 0;
	        try
	        {
	            while (true)
	            {
	                try
	                {
	                    Lanlavik.Data.BusinessResult<bool> result = base.InnerInterface.VerifierEstScenarioDejaJoue(domaineId, dossierId, domaineEtalonId, dossierEtalonId, perimetreEtalonId, codeScenario, dateModificationScenario);
	
	                    return result;
	                }
	                catch (system::Exception ex)
	                {
	                    if (this.OnExceptionCall(ex, retryCount))
	                        retryCount++;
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
		/// Scenario list keyed by domaineEtalonId, dossierEtalonId and perimetreId, returned as the
		/// service gave it.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisation>> ChargerListeScenarioActualisation(int domaineEtalonId, System.Guid dossierEtalonId, System.Guid perimetreId)
		{
	        this.BeforeCall("ChargerListeScenarioActualisation");
	        int retryCount = 0;
	        try
	        {
	            while (true)
	            {
	                try
	                {
	                    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisation>> result = base.InnerInterface.ChargerListeScenarioActualisation(domaineEtalonId, dossierEtalonId, perimetreId);
	
	                    return result;
	                }
	                catch (system::Exception ex)
	                {
	                    if (this.OnExceptionCall(ex, retryCount))
	                        retryCount++;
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
		/// Deletes by keys and code; any retry repeats the same deletion request, and
		/// OnExceptionCall alone decides whether that happens.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult SupprimerScenarioActualisation(int domaineEtalonId, System.Guid dossierEtalonId, System.Guid perimetreEtalonId, string scenarioActualisationCode)
		{
	        this.BeforeCall("SupprimerScenarioActualisation");
	        int retryCount = 0;
	        try
	        {
	            while (true)
	            {
	                try
	                {
	                    Lanlavik.Data.BusinessResult result = base.InnerInterface.SupprimerScenarioActualisation(domaineEtalonId, dossierEtalonId, perimetreEtalonId, scenarioActualisationCode);
	
	                    return result;
	                }
	                catch (system::Exception ex)
	                {
	                    if (this.OnExceptionCall(ex, retryCount))
	                        retryCount++;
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
		/// Saves the scenario object passed in; the same reference is handed to the service on
		/// every attempt.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerScenarioActualisation(Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisation scenarioActualisation)
		{
	        this.BeforeCall("EnregistrerScenarioActualisation");
	        int retryCount = 0;
	        try
	        {
	            while (true)
	            {
	                try
	                {
	                    Lanlavik.Data.BusinessResult result = base.InnerInterface.EnregistrerScenarioActualisation(scenarioActualisation);
	
	                    return result;
	                }
	                catch (system::Exception ex)
	                {
	                    if (this.OnExceptionCall(ex, retryCount))
	                        retryCount++;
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
		/// Passes the report with the dossier, domain and scenario, and returns the TreatmentReport
		/// the service gives back inside a BusinessResult.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> EnregistrerRapport(System.Guid dossierId, int domaineId, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisation scenarioActualisation, Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapport)
		{
	        this.BeforeCall("EnregistrerRapport");
	        int retryCount = 0;
	        try
	        {
	            while (true)
	            {
	                try
	                {
	                    Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> result = base.InnerInterface.EnregistrerRapport(dossierId, domaineId, scenarioActualisation, rapport);
	
	                    return result;
	                }
	                catch (system::Exception ex)
	                {
	                    if (this.OnExceptionCall(ex, retryCount))
	                        retryCount++;
	                    else
	                        throw;
	                }
	            }
	        }
			finally
			{
				// Last hook for EnregistrerRapport, run in the finally block with the same name
				// given to BeforeCall.
				this.AfterCall("EnregistrerRapport");
			}
		}
	}
}
