/*
 * Adapter that presents the plain IDestinataireEDIService interface on top of an
 * IDestinataireEDIServiceDynamic_ForWCF channel supplied by ServiceProxyBase. Its one method
 * forwards the ContexteTravail to InnerInterface inside a BeforeCall/AfterCall bracket, and
 * repeats the call while OnExceptionCall allows a retry.
 */
using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.Contexte;

namespace Lanlavik.Compta.Common.GestionContexte
{
    #region Class DestinataireEDIServiceDynamic_ForWCF_Adapter
    
    public class DestinataireEDIServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IDestinataireEDIServiceDynamic_ForWCF>, IDestinataireEDIService
    {
        /// <summary>
        /// The endpoint configuration name, the configuration file, the context and the service
        /// provider all go unchanged to the base.
        /// </summary>
        public DestinataireEDIServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #region WCF Methods signatures
        
        #region Method MettreAJourContexteTravailPourDossierPermanent
        
        /// <summary>
        /// Returns the DonneeParamCTXComptaMetierNonRequete that InnerInterface produced for
        /// contexteTravail. The argument is neither checked nor changed here.
        /// </summary>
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
                        return this.InnerInterface.MettreAJourContexteTravailPourDossierPermanent(contexteTravail);
                    }
                    catch (Exception e)
                    {
                        // A retry sends the update again in full. The loop does not check whether
                        // an earlier attempt already took effect.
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
                // Runs once per call, whether it succeeds or ends with a rethrow.
                this.AfterCall("MettreAJourContexteTravailPourDossierPermanent");
            }
        }
        #endregion
        #endregion
    }
    #endregion
}
