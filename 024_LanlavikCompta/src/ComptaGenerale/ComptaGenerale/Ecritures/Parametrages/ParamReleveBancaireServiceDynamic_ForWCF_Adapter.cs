/*
 * Presents IParamReleveBancaireService by forwarding each call, with its arguments unchanged, to
 * the InnerInterface that ServiceProxyBase holds for IParamReleveBancaireServiceDynamic_ForWCF.
 * Each of the three methods brackets the call with BeforeCall and AfterCall under its own name,
 * and retries as long as OnExceptionCall allows.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
	public  class ParamReleveBancaireServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IParamReleveBancaireServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.IParamReleveBancaireService, Lanlavik.ServiceModel.IServiceBase
	{
		
		/// <summary>
		/// The endpoint configuration name, WCF configuration file, client context and service
		/// provider all go to ServiceProxyBase unchanged.
		/// </summary>
		public  ParamReleveBancaireServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
				base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		
		public virtual Lanlavik.Data.BusinessResult<ParamRelevesBancairesAutomatiques> ChargerParamReleveBancaireAutomatique()
		{
			this.BeforeCall("ChargerParamReleveBancaireAutomatique");
			try
			{
				int _i = (int)0;
				while (true)
				{
					try
					{
						// The inner result is returned as is; no check is made on it here.
						return  this.InnerInterface.ChargerParamReleveBancaireAutomatique();
					}
					catch (System.Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _i))
						{
							_i++;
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
				this.AfterCall("ChargerParamReleveBancaireAutomatique");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult EnregistrerParamReleveBancaireAutomatique(ParamRelevesBancairesAutomatiques parametre)
		{
			this.BeforeCall("EnregistrerParamReleveBancaireAutomatique");
			try
			{
				int _j = (int)0;
				while (true)
				{
					try
					{
						return  this.InnerInterface.EnregistrerParamReleveBancaireAutomatique(parametre);
					}
					catch (System.Exception _ex)
					{
						// True counts the failure in _j and sends the same parametre again; false
						// rethrows the original exception with a bare throw.
						if (this.OnExceptionCall(_ex, _j))
						{
							_j++;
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
				this.AfterCall("EnregistrerParamReleveBancaireAutomatique");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamReleveBancaireFrs>> ChargerListeParamReleveBancaireFrs(int domaineId)
		{
			this.BeforeCall("ChargerListeParamReleveBancaireFrs");
			try
			{
				int _k = (int)0;
				while (true)
				{
					try
					{
						// domaineId is passed unchanged on every attempt.
						return  this.InnerInterface.ChargerListeParamReleveBancaireFrs(domaineId);
					}
					catch (System.Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _k))
						{
							_k++;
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
				// Sits in finally, so it runs even when the last attempt throws, but not when
				// BeforeCall itself throws.
				this.AfterCall("ChargerListeParamReleveBancaireFrs");
			}
		}
	}
}
