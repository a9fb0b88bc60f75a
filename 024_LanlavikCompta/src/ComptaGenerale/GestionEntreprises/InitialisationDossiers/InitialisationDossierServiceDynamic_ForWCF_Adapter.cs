/*
 * Exposes IInitialisationDossierService on top of an IInitialisationDossierServiceDynamic_ForWCF
 * channel held by ServiceProxyBase. Each of its three operations is forwarded to InnerInterface
 * with unchanged arguments. Each call runs BeforeCall once and then repeats the inner call while
 * OnExceptionCall accepts the exception, passing it the running failure count. AfterCall then runs
 * once in a finally block, whatever the outcome.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.InitialisationDossiers
{
    
    
    /// <summary>
    /// <see cref="T:Lanlavik.Compta.ComptaGenerale.GestionEntreprises.InitialisationDossiers.InitialisationDossierServiceDynamic_ForWCF_Adapter" /> is adapter for service <see cref="T:Lanlavik.Compta.ComptaGenerale.GestionEntreprises.InitialisationDossiers.IInitialisationDossierServiceDynamic_ForWCF" />,
    /// <br />
    /// Name: Lanlavik.Compta.ComptaGenerale.GestionEntreprises.InitialisationDossiers.InitialisationDossierServiceDynamic_ForWCF_Adapter.
    /// </summary>
    /// <remarks>This adapter class has been auto generated.</remarks>
	public class InitialisationDossierServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IInitialisationDossierServiceDynamic_ForWCF>, IInitialisationDossierService, Lanlavik.ServiceModel.IServiceBase
    {
        
        /// <summary>
        /// Only forwards the endpoint name, configuration file, context and provider to
        /// ServiceProxyBase; the class declares no fields.
        /// </summary>
        public InitialisationDossierServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

		#region Methods

		#region InitialiserDossierAMinima

		public virtual Lanlavik.Data.BusinessResult InitialiserDossierAMinima
			(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.ParametreInitialisationDossierAMinima parametre)
		{
			BeforeCall("InitialiserDossierAMinima");
			int retry = 0;
			try
			{
				while (true)
				{
					try
					{
						// parametre is passed as the same reference on every attempt.
						return InnerInterface.InitialiserDossierAMinima(
							parametre);
					}
					catch (System.Exception ex)
					{
						if (OnExceptionCall(ex, retry))
						{
							retry++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("InitialiserDossierAMinima");
			}
		}

		#endregion
		#region InitialiserDossier

		public virtual Lanlavik.Data.BusinessResult<System.Guid> InitialiserDossier
			(string codeColla, Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.InitialisationDossiers.ParamInitialisationDossier paramInitDossier, bool initSocieteGCGI)
		{
			BeforeCall("InitialiserDossier");
			int retry = 0;
			try
			{
				while (true)
				{
					try
					{
						// The three arguments are resent unchanged on each attempt, so a retry
						// repeats InitialiserDossier with identical inputs; whether repeating is
						// harmless depends on the inner service, not on this code.
						return InnerInterface.InitialiserDossier(
							codeColla, paramInitDossier, initSocieteGCGI);
					}
					catch (System.Exception ex)
					{
						// Example: if OnExceptionCall returns false at once with retry 0, there is
						// a single attempt, and the exception reaches the caller after AfterCall
						// runs.
						if (OnExceptionCall(ex, retry))
						{
							retry++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("InitialiserDossier");
			}
		}

		#endregion
		#region EnregistrerRapportTraitement

		public virtual Lanlavik.Data.BusinessResult EnregistrerRapportTraitement
			(Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapportTraitement)
		{
			BeforeCall("EnregistrerRapportTraitement");
			int retry = 0;
			try
			{
				while (true)
				{
					try
					{
						// rapportTraitement is forwarded as received; this adapter does not
						// inspect it.
						return InnerInterface.EnregistrerRapportTraitement(
							rapportTraitement);
					}
					catch (System.Exception ex)
					{
						if (OnExceptionCall(ex, retry))
						{
							retry++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				// Runs once per public call, after the final attempt, whether it returned or
				// threw.
				AfterCall("EnregistrerRapportTraitement");
			}
		}

		#endregion

		#endregion
	}
}
