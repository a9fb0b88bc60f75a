/*
 * Adapts IGroupeService to a WCF proxy of IGroupeServiceDynamic_ForWCF, wrapping each forwarded
 * call in BeforeCall/AfterCall and a retry loop.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    public class GroupeServiceDynamic_ForWCF_Adapter : 
    		Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.Common.IGroupeServiceDynamic_ForWCF>, 
    		Lanlavik.Compta.ComptaGenerale.Common.IGroupeService, 
    		Lanlavik.ServiceModel.IServiceBase
    {
    	
    	public GroupeServiceDynamic_ForWCF_Adapter(
    			string endpointConfigurationName, 
    			string wcfFileConfig, 
    			Lanlavik.ServiceModel.ClientContextBase context, 
    			Lanlavik.ServiceModel.ServiceProvider serviceProvider)
    	 : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
    	{
    	}
    	
    	public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Liste.GroupePourListe> ChargerListe(System.Guid dossierId, System.Nullable<Lanlavik.Compta.ComptaGenerale.Common.Liste.EnumGroupeOrigine> origine, out Lanlavik.Data.BusinessResult br)
    	{
    		this.BeforeCall("ChargerListe");
    		// Counts retries so far; OnExceptionCall receives it to decide whether another attempt
    		// is allowed.
    		int __tries = 0;
    		try
    		{
    			for (;;)
    			{
    				try
    				{
    					return this.InnerInterface.ChargerListe(dossierId, origine, out br);
    				}
    				catch(System.Exception pEch)
    				{
    					// True repeats the call with the count raised; false rethrows the original
    					// exception unchanged.
    					if (this.OnExceptionCall(pEch, __tries))
    						__tries++;
    					else
    						throw;
    				}
    			}
    		}
    		finally
    		{
    			// Runs once per ChargerListe call, after success or the final throw, not once per
    			// attempt.
    			this.AfterCall("ChargerListe");
    		}
    	}
    }
}

#pragma warning restore 1591
