/*
 * Client proxy for IDonneeParametreeDPEtContexteService over a SingleChannelCaller. Each method
 * packs its arguments into typed SingleChannelCallParameter objects, asks CallMethod to run the
 * operation named after the method, and casts the returned object back to the interface's result
 * type. A BeforeCall/AfterCall pair brackets each call, with an attempt loop in between that
 * OnExceptionCall drives.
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
    /// <summary>
    /// Holds no fields. All calls go through the SingleChannelCaller given to the constructor and
    /// kept by the base.
    /// </summary>
    public class IDonneeParametreeDPEtContexteService_Proxy : SingleChannelProxyBase, IDonneeParametreeDPEtContexteService
    {
        public IDonneeParametreeDPEtContexteService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        #region Method ChargerDPEntreprise
        
        /// <summary>
        /// Here the operation string equals the method name, because each method of this interface
        /// has a single signature.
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
                        // The parameters are rebuilt on every attempt. idEntreprise is a Guid, so
                        // it is never null.
                        SingleChannelCallParameter paramIdEntreprise = new SingleChannelCallParameter(idEntreprise, typeof(Guid), SingleChannelCallParameterModifier.None);
        
                        // A result of an unexpected type makes the cast throw InvalidCastException
                        // inside the try, so it goes through OnExceptionCall like any other
                        // failure.
                        return (BusinessResult<DPEntreprise>)this.CallMethod(typeof(IDonneeParametreeDPEtContexteService), "ChargerDPEntreprise", paramIdEntreprise);
                    }
                    catch (Exception e)
                    {
                        // Example: the first failure calls OnExceptionCall(e, 0). If that returns
                        // true, retry becomes 1 and the next failure is reported with 1.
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
        /// Packs id and then contexte, and passes them to CallMethod in the same order as the
        /// signature.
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
                        SingleChannelCallParameter paramId = new SingleChannelCallParameter(id, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // contexte is declared with typeof(ContexteTravailEdition), so its type
                        // goes with it even if the value is null.
                        SingleChannelCallParameter paramContexte = new SingleChannelCallParameter(contexte, typeof(ContexteTravailEdition), SingleChannelCallParameterModifier.None);
        
                        return (BusinessResult<DonneeParamCTX>)this.CallMethod(typeof(IDonneeParametreeDPEtContexteService), "ChargerContexte", paramId, paramContexte);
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
                // Runs once per call, after a return or after the final rethrow.
                this.AfterCall("ChargerContexte");
            }
        }
        #endregion
    }
}
