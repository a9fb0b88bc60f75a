/*
 * Single-channel client proxy for IEnvoyeurMailFacturationInitialisationDossierService.
 * EnvoyerMail wraps its two arguments in SingleChannelCallParameter objects, sends them through
 * CallMethod under the name "EnvoyerMail" and casts the reply to BusinessResult. BeforeCall and
 * AfterCall bracket the call, and OnExceptionCall decides from the exception and the zero-based
 * attempt count whether to retry.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    // Defines a service's proxy. Here, its purpose is to have a single channel.
    public class IEnvoyeurMailFacturationInitialisationDossierService_Proxy:Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IEnvoyeurMailFacturationInitialisationDossierService
    {
        /// <summary>
        /// Passes its three arguments to SingleChannelProxyBase unchanged; the class has no fields.
        /// </summary>
        public IEnvoyeurMailFacturationInitialisationDossierService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller,Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
            :base(caller,serviceProvider, clientContext)
        {
            
        }
        public virtual Lanlavik.Data.BusinessResult EnvoyerMail(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.ParamContenuMailInitialisationDossier paramContenu, System.Collections.Generic.IEnumerable<System.String> listeDestinataire)
        {
            this.BeforeCall("EnvoyerMail");
            Lanlavik.Data.BusinessResult ___result;
            
            try
            {
                for (Int32 i = 0; true; i++)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter pr0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramContenu, typeof(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.ParamContenuMailInitialisationDossier), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // listeDestinataire is passed as an IEnumerable<string> without being
                        // copied or enumerated here, so whatever sequence the caller supplied is
                        // handed over in that form on every attempt.
                        Lanlavik.ServiceModel.SingleChannelCallParameter pr1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDestinataire, typeof(System.Collections.Generic.IEnumerable<System.String>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        
                        ___result = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IEnvoyeurMailFacturationInitialisationDossierService), "EnvoyerMail", pr0, pr1)));
                        return ___result;
                    }
                    catch (Exception ___ex)
                    {
                        // A true answer rebuilds pr0 and pr1 and calls CallMethod again with i one
                        // higher; a false answer rethrows ___ex unchanged.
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
                // Runs after the final attempt whether the mail call returned or threw, never
                // between attempts.
                this.AfterCall("EnvoyerMail");
            }
        }
    }
}
