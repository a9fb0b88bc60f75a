/*
 * Client-side adapter that sends two screen-filter operations, reading a user's last filter and
 * saving a filter, through the WCF contract exposed by InnerInterface. Each method calls
 * BeforeCall, then loops on the remote call, asks OnExceptionCall whether a failure should be
 * retried, and calls AfterCall in a finally block.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class PreferencesServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IPreferencesServiceDynamic_ForWCF>, IPreferencesService, IFiltreService<FiltreDonneeDefinition>
    {
	    public PreferencesServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {}
		
	            /// <summary>
	            /// BeforeCall runs outside the try, so AfterCall runs only if BeforeCall returned
	            /// normally.
	            /// </summary>
	            public virtual Lanlavik.Data.BusinessResult<FiltreDonneeDefinition> ObtenirDernierFiltre(string ecranId, string utilisateurId) { BeforeCall("ObtenirDernierFiltre");
        try 
        {
            // Counts failures already seen; the first failure passes 0 to OnExceptionCall, the
            // second passes 1.
            int __retryNumber = 0;
            // The loop ends only by returning a result or by rethrowing.
            while (true)
            { 
                try
                { 
                    return InnerInterface.ObtenirDernierFiltre(ecranId, utilisateurId); 
                }
                catch (Exception ex)
                {
                    // A true result retries the call, and a false result rethrows the same
                    // exception with `throw;`, keeping its stack trace.
                    if (OnExceptionCall(ex, __retryNumber))
                    {
                        __retryNumber++;
                        continue;
                    }
                    else
                    {
                        throw;
                    }
                } 
            }
        }
        finally { AfterCall("ObtenirDernierFiltre"); }
 }
            /// <summary>
            /// Uses the same before, retry and after sequence as ObtenirDernierFiltre.
            /// </summary>
            public virtual Lanlavik.Data.BusinessResult EnregistrerFiltre(string ecranId, string utilisateurId, FiltreDonneeDefinition filtre) { BeforeCall("EnregistrerFiltre");
        try 
        {
            int __retryNumber = 0;
            while (true)
            { 
                try
                { 
                    return InnerInterface.EnregistrerFiltre(ecranId, utilisateurId, filtre); 
                }
                catch (Exception ex)
                {
                    if (OnExceptionCall(ex, __retryNumber))
                    {
                        __retryNumber++;
                        continue;
                    }
                    else
                    {
                        throw;
                    }
                } 
            }
        }
        finally { AfterCall("EnregistrerFiltre"); }
 }
    }
}
