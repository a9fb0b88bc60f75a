/*
 * Adapts an IEtablissementServiceDynamic_ForWCF service to the IEtablissementService interface.
 * ServiceProxyBase is built from the endpoint configuration name, wcfFileConfig, client context
 * and service provider and supplies InnerInterface; every method forwards to the same-named member
 * there, passing its arguments and result through unchanged. Each call runs BeforeCall once and
 * then repeats the inner call while OnExceptionCall returns true. It runs AfterCall once in a
 * finally block, whichever way the method ends.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	public class EtablissementServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IEtablissementServiceDynamic_ForWCF>, Lanlavik.CFGIP.General.Tiers.IEtablissementService
	{		
		/// <summary>
		/// The constructor does no work of its own; all four arguments reach ServiceProxyBase
		/// unchanged.
		/// </summary>
		public EtablissementServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Etablissement> LireEtablissement(System.Guid id)
		{
            this.BeforeCall ("LireEtablissement");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							return this.InnerInterface.LireEtablissement(id);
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
                this.AfterCall("LireEtablissement");	
			}
		}
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Etablissement>> LireListeEtablissements(System.Guid idEntreprise)
		{
            this.BeforeCall ("LireListeEtablissements");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							return this.InnerInterface.LireListeEtablissements(idEntreprise);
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
                this.AfterCall("LireListeEtablissements");	
			}
		}
		public virtual Lanlavik.Data.BusinessResult EnregistreEtablissement(Lanlavik.CFGIP.General.Tiers.Etablissement etablissement, bool estDate)
		{
            this.BeforeCall ("EnregistreEtablissement");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							// estDate is forwarded as given; this adapter attaches no meaning to
							// it.
							return this.InnerInterface.EnregistreEtablissement(etablissement, estDate);
						}
						catch(System.Exception unexpected)
						{
							// A true answer loops back and resends the same etablissement and
							// estDate; a false answer rethrows the original exception untouched.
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
                // AfterCall gets the same operation name as BeforeCall, keeping the pair matched
                // for each public call.
                this.AfterCall("EnregistreEtablissement");	
			}
		}
		public virtual Lanlavik.Data.BusinessResult SupprimeEtablissement(System.Guid idEtablissement)
		{
            this.BeforeCall ("SupprimeEtablissement");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							return this.InnerInterface.SupprimeEtablissement(idEtablissement);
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
                this.AfterCall("SupprimeEtablissement");	
			}
		}
		public virtual Lanlavik.Data.BusinessResult EnregistreListeEtablissement(System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Etablissement> etablissementsEnregistres, System.Collections.Generic.List<System.Guid> idEtablissementsSupprimes, bool estDate)
		{
            this.BeforeCall ("EnregistreListeEtablissement");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							// Both lists go to the inner service in a single call, so a retry
							// resends them together. The same list references are passed each time
							// and nothing here checks them, so an empty or null list reaches the
							// inner service as is.
							return this.InnerInterface.EnregistreListeEtablissement(etablissementsEnregistres, idEtablissementsSupprimes, estDate);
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
                this.AfterCall("EnregistreListeEtablissement");	
			}
		}
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Etablissement>>> LireListeEtablissementsPourListeEntreprises(System.Collections.Generic.IEnumerable<System.Guid> listeEntrepriseId)
		{
            this.BeforeCall ("LireListeEtablissementsPourListeEntreprises");
			try
			{
                int attempt = 0;
                do
					{
						try
						{
							// The same sequence object is passed on every attempt and is not
							// buffered here first. A lazily evaluated sequence is therefore handed
							// over in that form each time.
							return this.InnerInterface.LireListeEtablissementsPourListeEntreprises(listeEntrepriseId);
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
                this.AfterCall("LireListeEtablissementsPourListeEntreprises");	
			}
		}
	}
}
