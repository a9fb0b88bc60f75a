/*
 * Sends the initialisation billing e-mail through the remote service held by the base proxy's
 * InnerInterface, retrying failed calls for as long as the base class's OnExceptionCall allows.
 * BeforeCall and AfterCall bracket each EnvoyerMail call once, whatever the number of attempts.
 */
using System.Collections.Generic;

using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH
{
    public class EnvoyeurMailFacturationInitialisationDossierServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IEnvoyeurMailFacturationInitialisationDossierServiceDynamic_ForWCF>, IEnvoyeurMailFacturationInitialisationDossierService, IServiceBase
    {
        public EnvoyeurMailFacturationInitialisationDossierServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        public virtual BusinessResult EnvoyerMail(ParamContenuMailInitialisationDossier paramContenu, IEnumerable<string> listeDestinataire)
        {
            this.BeforeCall("EnvoyerMail");
            try
            {
                // The loop has no upper bound: it ends only on a successful return or a rethrow,
                // so OnExceptionCall must eventually return false. currTry counts failed attempts
                // from 0.
                for (int currTry = 0; ; currTry++)
                {
                    try
                    {
                        BusinessResult result = this.InnerInterface.EnvoyerMail(paramContenu, listeDestinataire);
                        {
                            return result;
                        }
                    }
                    catch (System.Exception e)
                    {
                        // True repeats the call with the same arguments; false rethrows the
                        // original exception with its stack trace intact.
                        if (this.OnExceptionCall(e, currTry) == true)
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
                // This runs once, after success or after the final rethrow, not after each
                // attempt.
                this.AfterCall("EnvoyerMail");
            }
        }
    }
}
