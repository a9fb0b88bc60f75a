/*
 * Mirrors ParamReleveBancaireServiceDynamic_ForWCF_Adapter in reverse. It implements
 * IParamReleveBancaireServiceDynamic_ForWCF and passes each call to the
 * IParamReleveBancaireService that StandardServiceStubBase exposes as InnerInterface. It declares
 * no constructor, so C# gives it a parameterless one that calls the base constructor with no
 * arguments.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
	public  class ParamReleveBancaireService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IParamReleveBancaireService>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.IParamReleveBancaireServiceDynamic_ForWCF
	{
		
		public virtual Lanlavik.Data.BusinessResult<ParamRelevesBancairesAutomatiques> ChargerParamReleveBancaireAutomatique()
		{
			this.BeforeCall("ChargerParamReleveBancaireAutomatique");
			try
			{
				// Counter _i starts at 0 and grows by one each time OnExceptionCall returns true.
				int _i = (int)0;
				while (true)
				{
					try
					{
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
						// The same parametre is handed to InnerInterface on each attempt.
						return  this.InnerInterface.EnregistrerParamReleveBancaireAutomatique(parametre);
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
							// Rethrows with the original stack trace once OnExceptionCall returns
							// false; apart from this, the loop ends on a successful return.
							throw;
						}
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerListeParamReleveBancaireFrs");
			}
		}
	}
}
