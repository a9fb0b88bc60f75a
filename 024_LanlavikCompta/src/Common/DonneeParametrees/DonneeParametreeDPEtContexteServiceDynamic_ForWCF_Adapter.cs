/*
 * Adapter that presents the plain IDonneeParametreeDPEtContexteService interface on top of an
 * IDonneeParametreeDPEtContexteServiceDynamic_ForWCF channel supplied by ServiceProxyBase. Each
 * method brackets a direct call to InnerInterface with BeforeCall and AfterCall, and repeats that
 * call while OnExceptionCall allows it. Callers therefore use the ordinary service interface,
 * while the endpoint named at construction does the work.
 */
using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Compta.Common.Contexte;

namespace Lanlavik.Compta.Common.DonneeParametrees
{
    #region Class DonneeParametreeDPEtContexteServiceDynamic_ForWCF_Adapter
    
    /// <summary>
    /// Unlike the SingleChannelCallParameter proxies, this class calls InnerInterface as a typed
    /// method. It does no argument packing and no result cast.
    /// </summary>
    public class DonneeParametreeDPEtContexteServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IDonneeParametreeDPEtContexteServiceDynamic_ForWCF>, IDonneeParametreeDPEtContexteService
    {
        /// <summary>
        /// endpointConfigurationName and wcfFileConfig go unchanged to the base, together with the
        /// context and service provider. The adapter keeps no fields of its own.
        /// </summary>
        public DonneeParametreeDPEtContexteServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #region WCF Methods signatures
        
        #region Method ChargerDPEntreprise
        
        /// <summary>
        /// Loads the DPEntreprise for idEntreprise and returns the result exactly as InnerInterface
        /// produced it.
        /// </summary>
        public virtual BusinessResult<DPEntreprise> ChargerDPEntreprise(Guid idEntreprise)
        {
            this.BeforeCall("ChargerDPEntreprise");
            int retry = 0;
            try
            {
                do
                {
                    try
                    {
                        // Every attempt makes a fresh call with the same idEntreprise. Nothing
                        // from a failed attempt is kept.
                        return this.InnerInterface.ChargerDPEntreprise(idEntreprise);
                    }
                    catch (Exception e)
                    {
                        // A true answer from OnExceptionCall resends the call. A false answer
                        // rethrows the original exception to the caller.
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
                this.AfterCall("ChargerDPEntreprise");
            }
        }
        #endregion
        
        #region Method ChargerContexte
        
        /// <summary>
        /// Loads the DonneeParamCTX for id within the given ContexteTravailEdition, passing both
        /// arguments in their original order.
        /// </summary>
        public virtual BusinessResult<DonneeParamCTX> ChargerContexte(Guid id, ContexteTravailEdition contexte)
        {
            this.BeforeCall("ChargerContexte");
            int retry = 0;
            try
            {
                do
                {
                    try
                    {
                        return this.InnerInterface.ChargerContexte(id, contexte);
                    }
                    catch (Exception e)
                    {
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
                // Runs once per call, whether the loop ended with a return or with a rethrow.
                this.AfterCall("ChargerContexte");
            }
        }
        #endregion
        
        #endregion
    }
    #endregion
}
