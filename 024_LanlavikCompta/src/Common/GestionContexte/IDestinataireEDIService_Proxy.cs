/*
 * Client proxy for IDestinataireEDIService over a SingleChannelCaller. Its one method wraps
 * contexteTravail in a typed SingleChannelCallParameter, runs the operation of the same name
 * through CallMethod, and casts the result back. BeforeCall and AfterCall surround the attempt
 * loop.
 */
using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Compta.Common.GestionContexte;
using Lanlavik.Compta.Common.Contexte;

namespace Lanlavik.Compta.Common.GestionContexte
{
    /// <summary>
    /// Holds no state beyond what the constructor passes to SingleChannelProxyBase.
    /// </summary>
    public class IDestinataireEDIService_Proxy : SingleChannelProxyBase, IDestinataireEDIService
    {
        public IDestinataireEDIService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        #region Method MettreAJourContexteTravailPourDossierPermanent
        
        public virtual BusinessResult<DonneeParamCTXComptaMetierNonRequete> MettreAJourContexteTravailPourDossierPermanent(ContexteTravail contexteTravail)
        {
            this.BeforeCall("MettreAJourContexteTravailPourDossierPermanent");
            int retry = 0;
            try
            {
                do
                {
                    try
                    {
                        // The parameter is declared with typeof(ContexteTravail), so a null
                        // contexteTravail is still sent along with its type.
                        SingleChannelCallParameter paramContexteTravail = new SingleChannelCallParameter(contexteTravail, typeof(ContexteTravail), SingleChannelCallParameterModifier.None);
        
                        // The cast is inside the try, so a result of an unexpected type is handled
                        // by OnExceptionCall like any other failure.
                        return (BusinessResult<DonneeParamCTXComptaMetierNonRequete>)this.CallMethod(typeof(IDestinataireEDIService), "MettreAJourContexteTravailPourDossierPermanent", paramContexteTravail);
                    }
                    catch (Exception e)
                    {
                        // A retried update is sent again in full. Nothing here checks whether an
                        // earlier attempt already applied it.
                        if (this.OnExceptionCall(e, retry))
                            retry++;//this will retry until retry policy stops it
                        else
                            throw;
                    }
                }
                while (true);
            }
            finally
            {
                this.AfterCall("MettreAJourContexteTravailPourDossierPermanent");
            }
        }
        #endregion
    }
}
