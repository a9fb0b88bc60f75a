/*
 * Client-side adapter that exposes IParametrageMailInitialisationDossierService by forwarding
 * ObtenirParametrage to the typed IParametrageMailInitialisationDossierServiceDynamic_ForWCF
 * channel held by ServiceProxyBase, which is built from an endpoint configuration name and a WCF
 * configuration file. The call is bracketed by BeforeCall and AfterCall and retried while
 * OnExceptionCall returns true for the exception and the zero-based attempt number.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH
{
    using System;

    // Defines a service's proxy based on a channel adapter to WCF
    public class ParametrageMailInitialisationDossierServiceDynamic_ForWCF_Adapter: Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IParametrageMailInitialisationDossierServiceDynamic_ForWCF>, IParametrageMailInitialisationDossierService
    {
        /// <summary>
        /// Forwards its four arguments to ServiceProxyBase in the same order and declares no
        /// fields.
        /// </summary>
        public ParametrageMailInitialisationDossierServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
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
                        ___result = this.InnerInterface.ObtenirParametrage();

                        return ___result;
                    }
                    catch (Exception ___ex)
                    {
                        // Returning false, or throwing from OnExceptionCall, ends the loop;
                        // otherwise the same parameterless call is repeated with i one higher.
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
                this.AfterCall("ObtenirParametrage");
            }
        }
    }
}
