/*
 * Exposes the IEcheancePieceService operations by forwarding each call to the InnerInterface of
 * ServiceProxyBase, which is typed on IEcheancePieceServiceDynamic_ForWCF. Each call gets the same
 * BeforeCall, retry loop and AfterCall bracket used by the dossier adapters. Both methods take a
 * list of Guid ids and return the inner BusinessResult holding a list, untouched.
 */
using System;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Tiers
{
    public class EcheancePieceServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IEcheancePieceServiceDynamic_ForWCF>, IEcheancePieceService, Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// All arguments go to the ServiceProxyBase constructor. The class holds no state of its
        /// own.
        /// </summary>
        public EcheancePieceServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <summary>
        /// The same listeIds instance is passed on every attempt. A retry does not rebuild, copy or
        /// filter it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EcheancePiece>> LireEcheancesPieceParIds(System.Collections.Generic.List<System.Guid> listeIds)
        {
                        this.BeforeCall("LireEcheancesPieceParIds");
            try
            {
                int exceptionCount=0;
                while(true)
                {
                    try
                    {
                        return base.InnerInterface.LireEcheancesPieceParIds(listeIds);
                    }
                    catch(System.Exception ex)
                    {
                        // OnExceptionCall gets the failure and the count of earlier failures for
                        // this call. True repeats the call, false rethrows.
                        if(this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                                // Runs once after the last attempt, even when the exception is
                                // rethrown.
                                this.AfterCall("LireEcheancesPieceParIds");
            }
        }
        
        /// <summary>
        /// Returns the inner list of EcheanceErreur exactly as produced. This adapter adds no
        /// checks of its own.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EcheanceErreur>> ControlerEcheances(System.Collections.Generic.List<System.Guid> listeIds)
        {
                        this.BeforeCall("ControlerEcheances");
            try
            {
                int exceptionCount=0;
                while(true)
                {
                    try
                    {
                        return base.InnerInterface.ControlerEcheances(listeIds);
                    }
                    catch(System.Exception ex)
                    {
                        if(this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                                this.AfterCall("ControlerEcheances");
            }
        }
    }
}
