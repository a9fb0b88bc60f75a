/*
 * Forwards each call made through the scenario-service contract to the WCF-shaped contract held by
 * the proxy base, wrapping every method in the same way. A call first reports its method name to
 * BeforeCall. It then invokes the matching member of InnerInterface with its arguments unchanged
 * and in the same order, and returns that result untouched. When the inner call throws,
 * OnExceptionCall receives the exception and the number of retries made so far, and decides
 * between trying again and rethrowing. AfterCall runs once per call, after success or failure. The
 * only state is a retry counter local to each call, so nothing is kept between calls.
 */
using system = global::System;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
	/// <summary>
	/// Callers see IScenarioActualisationService, while the base is typed on the _ForWCF contract,
	/// so every call goes out through InnerInterface; ScenarioActualisationService_Adapter maps the
	/// same contracts the other way round.
	/// </summary>
	public class ScenarioActualisationServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IScenarioActualisationServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.IScenarioActualisationService, Lanlavik.ServiceModel.IServiceBase
	{
		/// <summary>
		/// Hands the endpoint configuration name, the configuration file, the client context and
		/// the service provider to the base unchanged; the class keeps no fields of its own.
		/// </summary>
		public ScenarioActualisationServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
	
		/// <summary>
		/// Passes dossierId and perimetreId straight through; the list comes back inside the
		/// BusinessResult as the same object the inner call returned, with no filtering or copying
		/// here.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisation>> ChargerListeScenarioActualisationJouable(System.Guid dossierId, System.Guid perimetreId)
		{
	        // BeforeCall sits outside the try, so if it throws, neither the inner call nor
	        // AfterCall runs.
	        this.BeforeCall("ChargerListeScenarioActualisationJouable");
	        // Counts retries for this call only; it starts at zero for every call, so
	        // OnExceptionCall sees 0 on the first failure.
	        int retryCount = 0;
	        try
	        {
	            // The loop has no bound of its own: it ends only by returning a result or
	            // rethrowing, so the number of attempts is decided entirely by OnExceptionCall.
	            while (true)
	            {
	                try
	                {
	                    // Only an exception leads to a retry; a BusinessResult that reports a
	                    // failure leaves the loop at once and is returned as is.
	                    Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisation>> result = base.InnerInterface.ChargerListeScenarioActualisationJouable(dossierId, perimetreId);
	
	                    return result;
	                }
	                catch (system::Exception ex)
	                {
	                    // Example: with two failures before a success, OnExceptionCall is called
	                    // with 0 and then 1, both return true, retryCount ends at 2, and the third
	                    // attempt's result is returned. A false answer rethrows with throw; so the
	                    // caller gets the original exception and its stack trace.
	                    if (this.OnExceptionCall(ex, retryCount))
	                        retryCount++;
	                    else
	                        throw;
	                }
	            }
	        }
			finally
			{
				// Runs once whether the call returned or threw, and only after all retries, so
				// BeforeCall and AfterCall stay paired one to one per call.
				this.AfterCall("ChargerListeScenarioActualisationJouable");
			}
		}
	
		/// <summary>
		/// This overload identifies the scenario by domaineEtalonId, dossierEtalonId,
		/// perimetreEtalonId and scenarioActualisationCode rather than by an object; a null
		/// rapportId is forwarded as null.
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
		/// This overload passes the whole ScenarioActualisation object instead of its keys; both
		/// overloads report the same name "Actualiser" to BeforeCall and AfterCall, so those hooks
		/// cannot tell them apart by name.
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
		/// The dictionary of Dossier lists per ScenarioActualisation is returned exactly as
		/// received from InnerInterface; the adapter neither reads nor rebuilds it.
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
		/// Forwards all seven arguments in order, dateModificationScenario included; the bool
		/// answer is produced by the inner service, and the adapter only wraps the call.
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
		/// Same wrapper with the keys domaineEtalonId, dossierEtalonId and perimetreId; unlike
		/// ChargerListeScenarioActualisationJouable, this method also takes a domain identifier.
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
		/// Returns the non-generic BusinessResult. As with every method here, a retry sends the
		/// same code and keys again, and whether to retry is left to OnExceptionCall.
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
		/// The same scenario reference is sent on the first attempt and on every retry.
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
		/// Forwards the report object together with dossierId, domaineId and the scenario, and
		/// returns the TreatmentReport the inner call produces.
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
				// As in every method, AfterCall receives the same name string that was passed to
				// BeforeCall at the start of the method.
				this.AfterCall("EnregistrerRapport");
			}
		}
	}
}
