/*
 * Implements IParamReleveBancaireService by routing each of its three operations through
 * SingleChannelProxyBase.CallMethod, naming the interface type and the operation as a string.
 * Arguments are wrapped in SingleChannelCallParameter objects, and the untyped result is cast back
 * to the declared BusinessResult type. Every method follows the same order: BeforeCall, a loop
 * that retries while OnExceptionCall returns true, then AfterCall from finally.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
	public  class IParamReleveBancaireService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.IParamReleveBancaireService, Lanlavik.ServiceModel.IServiceBase
	{
		
		public  IParamReleveBancaireService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
				base(caller, serviceProvider, clientContext)
		{
		}
		
		public virtual Lanlavik.Data.BusinessResult<ParamRelevesBancairesAutomatiques> ChargerParamReleveBancaireAutomatique()
		{
			base.BeforeCall("ChargerParamReleveBancaireAutomatique");
			try
			{
				int _i = (int)0;
				while (true)
				{
					try
					{
						// With no argument to pass, CallMethod gets only the interface type and
						// the operation name.
						return (Lanlavik.Data.BusinessResult<ParamRelevesBancairesAutomatiques>)base.CallMethod(typeof(IParamReleveBancaireService), "ChargerParamReleveBancaireAutomatique");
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
				base.AfterCall("ChargerParamReleveBancaireAutomatique");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult EnregistrerParamReleveBancaireAutomatique(ParamRelevesBancairesAutomatiques parametre)
		{
			base.BeforeCall("EnregistrerParamReleveBancaireAutomatique");
			try
			{
				int _j = (int)0;
				while (true)
				{
					try
					{
						// The parameter is passed as an object together with an explicit
						// typeof(ParamRelevesBancairesAutomatiques), so the declared type is given
						// even when parametre is null.
						Lanlavik.ServiceModel.SingleChannelCallParameter  parametre_param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(parametre)), typeof(ParamRelevesBancairesAutomatiques), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return (Lanlavik.Data.BusinessResult)base.CallMethod(typeof(IParamReleveBancaireService), "EnregistrerParamReleveBancaireAutomatique", parametre_param0);
					}
					catch (System.Exception _ex)
					{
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
				base.AfterCall("EnregistrerParamReleveBancaireAutomatique");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamReleveBancaireFrs>> ChargerListeParamReleveBancaireFrs(int domaineId)
		{
			base.BeforeCall("ChargerListeParamReleveBancaireFrs");
			try
			{
				int _k = (int)0;
				while (true)
				{
					try
					{
						// The int domaineId is boxed to object, and its type is supplied
						// separately as typeof(int).
						Lanlavik.ServiceModel.SingleChannelCallParameter  domaineId_param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(((object)(domaineId)), typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The cast to BusinessResult of List of ParamReleveBancaireFrs runs inside
						// the try, so a mismatched result goes through OnExceptionCall like any
						// other failure.
						return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamReleveBancaireFrs>>)base.CallMethod(typeof(IParamReleveBancaireService), "ChargerListeParamReleveBancaireFrs", domaineId_param0);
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
				// Runs once after the final attempt, whether it returned or threw.
				base.AfterCall("ChargerListeParamReleveBancaireFrs");
			}
		}
	}
}
