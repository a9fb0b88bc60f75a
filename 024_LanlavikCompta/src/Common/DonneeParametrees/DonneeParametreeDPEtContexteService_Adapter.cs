/*
 * Works in the opposite direction to DonneeParametreeDPEtContexteServiceDynamic_ForWCF_Adapter. It
 * implements IDonneeParametreeDPEtContexteServiceDynamic_ForWCF and forwards each call to the
 * inner IDonneeParametreeDPEtContexteService reached through StandardServiceStubBase. Each call
 * goes through the same BeforeCall, retry loop and AfterCall bracket used by the other adapters
 * and proxies.
 */
using System;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Compta.Common.Contexte;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.Common.DonneeParametrees
{
    /// <summary>
    /// No constructor is declared, so C# supplies a parameterless one that calls the base's.
    /// Whatever InnerInterface refers to comes from StandardServiceStubBase.
    /// </summary>
    public class DonneeParametreeDPEtContexteService_Adapter : StandardServiceStubBase<IDonneeParametreeDPEtContexteService>, IDonneeParametreeDPEtContexteServiceDynamic_ForWCF
    {
        #region Method ChargerDPEntreprise
        
        /// <summary>
        /// Lanlavik.Data.BusinessResult and System.Guid are written out in full because
        /// Lanlavik.Data is not imported in this file.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<DPEntreprise> ChargerDPEntreprise(System.Guid idEntreprise)
        {
            this.BeforeCall("ChargerDPEntreprise");
            int retry = 0;
            try
            {
                do
                {
                    try
                    {
                        return this.InnerInterface.ChargerDPEntreprise(idEntreprise);
                    }
                    catch (System.Exception e)
                    {
                        // Same retry rule as the other wrappers: true resends the call to
                        // InnerInterface, false rethrows.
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
        /// Forwards id and contexte unchanged and returns the inner result as is.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<DonneeParamCTX> ChargerContexte(System.Guid id, ContexteTravailEdition contexte)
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
                    catch (System.Exception e)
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
                // Runs after the return or after the final rethrow, once per call.
                this.AfterCall("ChargerContexte");
            }
        }
        #endregion
    }
}
