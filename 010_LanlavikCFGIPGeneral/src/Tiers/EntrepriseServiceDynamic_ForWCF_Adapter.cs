/*
 * Adapts an IEntrepriseServiceDynamic_ForWCF service to the IEntrepriseService interface. The
 * constructor hands the endpoint configuration name, wcfFileConfig, client context and service
 * provider to ServiceProxyBase, which supplies InnerInterface, and every method calls the
 * same-named operation there with its arguments unchanged. All calls share one pattern: BeforeCall
 * once, a loop that repeats the inner call while OnExceptionCall returns true, and AfterCall in a
 * finally block, so the before/after pair stays matched whether the method returns or throws.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	public class EntrepriseServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IEntrepriseServiceDynamic_ForWCF>, Lanlavik.CFGIP.General.Tiers.IEntrepriseService
	{		
		/// <summary>
		/// The constructor does no work of its own; all four arguments reach ServiceProxyBase
		/// unchanged.
		/// </summary>
		public EntrepriseServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		
		public virtual void EnregistreEntreprise(Lanlavik.CFGIP.General.Tiers.Entreprise entreprise, out Lanlavik.Data.BusinessResult businessResult)
		{
            this.BeforeCall ("EnregistreEntreprise");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							// businessResult is filled by the inner call. If that call throws and
							// a retry is approved, the next attempt assigns it again, and the
							// method returns only after an attempt that completed.
							this.InnerInterface.EnregistreEntreprise(entreprise, out businessResult);
							// A void method has no value to return, so this explicit return is the
							// only way out of the infinite loop on success.
							return;
						}
						catch(System.Exception unexpected)
						{
							if (this.OnExceptionCall(unexpected, attempt))
							{
								attempt++;
							}
							else
							{
								// A bare throw rethrows the original exception with its stack
								// trace, so callers see the inner failure rather than a wrapped
								// one.
								throw;
							}
						}
					} while(true);

			}
			finally
            {
                this.AfterCall("EnregistreEntreprise");	
			}
		}
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Entreprise> LireEntreprise(System.Guid entrepriseId)
		{
            this.BeforeCall ("LireEntreprise");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							return this.InnerInterface.LireEntreprise(entrepriseId);
						}
						catch(System.Exception unexpected)
						{
							if (this.OnExceptionCall(unexpected, attempt))
							{
								attempt++;
							}
							else
							{
								throw;
							}
						}
					} while(true);

			}
			finally
            {
                this.AfterCall("LireEntreprise");	
			}
		}
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Entreprise>> LireListeEntreprise(System.Collections.Generic.List<System.Guid> listeEntrepriseId)
		{
            this.BeforeCall ("LireListeEntreprise");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							return this.InnerInterface.LireListeEntreprise(listeEntrepriseId);
						}
						catch(System.Exception unexpected)
						{
							if (this.OnExceptionCall(unexpected, attempt))
							{
								attempt++;
							}
							else
							{
								throw;
							}
						}
					} while(true);

			}
			finally
            {
                this.AfterCall("LireListeEntreprise");	
			}
		}
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeEntrepriseCollaboratifId()
		{
            this.BeforeCall ("ChargerListeEntrepriseCollaboratifId");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							// Takes no arguments, so every retry repeats an identical call.
							return this.InnerInterface.ChargerListeEntrepriseCollaboratifId();
						}
						catch(System.Exception unexpected)
						{
							if (this.OnExceptionCall(unexpected, attempt))
							{
								attempt++;
							}
							else
							{
								throw;
							}
						}
					} while(true);

			}
			finally
            {
                this.AfterCall("ChargerListeEntrepriseCollaboratifId");	
			}
		}
	}
}
