/*
 * Single-channel client proxy for IParametrageMailInitialisationDossierService. ObtenirParametrage
 * takes no arguments, so CallMethod receives only the contract type and the method name, and the
 * reply is cast to BusinessResult<ParametrageNotificationEnvoiMail>. The same BeforeCall, retry
 * loop under OnExceptionCall and AfterCall sequence surrounds the call.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH
{
    using System;

    // Defines a service's proxy. Here, its purpose is to have a single channel.
    public class IParametrageMailInitialisationDossierService_Proxy:Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IParametrageMailInitialisationDossierService
    {
        public IParametrageMailInitialisationDossierService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller,Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
            :base(caller,serviceProvider, clientContext)
        {
            
        }
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Internet.ParametrageNotificationEnvoiMail> ObtenirParametrage()
        {
            this.BeforeCall("ObtenirParametrage");
            Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Internet.ParametrageNotificationEnvoiMail> ___result;
            
            try
            {
                for (Int32 i = 0; true; i++)
                {
                    try
                    {
                        
                        // With no parameters, nothing is rebuilt between attempts, so a retry
                        // repeats exactly the same request. A reply of another type fails the cast
                        // inside the try and goes to OnExceptionCall.
                        ___result = ((Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Internet.ParametrageNotificationEnvoiMail>)(this.CallMethod(typeof(IParametrageMailInitialisationDossierService), "ObtenirParametrage")));
                        return ___result;
                    }
                    catch (Exception ___ex)
                    {
                        if (this.OnExceptionCall(___ex, i))
                        {
                            continue;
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
                // Runs once, after the last attempt, on success and on failure.
                this.AfterCall("ObtenirParametrage");
            }
        }
    }
}
