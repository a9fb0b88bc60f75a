/*
 * Implements IBordereauReglementService by turning each call into a CallMethod request on
 * SingleChannelProxyBase. The arguments are wrapped as SingleChannelCallParameter objects, the
 * operation is identified by the interface type and its name as a string, and the returned object
 * is cast back to the declared result type. Around that, every operation runs BeforeCall, then a
 * retry loop that asks OnExceptionCall whether to repeat after a failure, then AfterCall in
 * finally. The caller, service provider and client context given to the constructor are only
 * passed to the base constructor.
 */
namespace Lanlavik.CFGIP.General.Reglements
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    /// <summary>
    /// The method name strings given to CallMethod are written as literals and are not checked
    /// against IBordereauReglementService when compiling.
    /// </summary>
    public class IBordereauReglementService_Proxy : 
        SingleChannelProxyBase,
        IBordereauReglementService,
        IServiceBase
    {
        /// <summary>
        /// No logic here; the three arguments go to the base constructor unchanged.
        /// </summary>
        public IBordereauReglementService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        public virtual BusinessResult<BordereauReglement> EnregistrerBordereauReglement(BordereauReglement bordereau, IFournisseurDonneesExternesPourReglementsRules fournisseurDonneesExternes)
        {
            // Outside the try, so a failure here skips AfterCall.
            this.BeforeCall(("EnregistrerBordereauReglement"));
            // Retry index: 0 on the first failure, then 1, 2 and so on for each failure that
            // OnExceptionCall absorbs.
            int num = 0;
            try
            {
                for (; (true == true); num = (num + 1))
                {
                    try
                    {
                        // The declared type is recorded rather than the runtime type, so a null
                        // bordereau is still sent with typeof(BordereauReglement).
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(bordereau, typeof(BordereauReglement), SingleChannelCallParameterModifier.None);
                        // The array order follows the method signature: index 0 is bordereau and
                        // index 1 is fournisseurDonneesExternes. The array is rebuilt on every
                        // attempt.
                        SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[] {
                            parameter
                            , 
                            new SingleChannelCallParameter(fournisseurDonneesExternes, typeof(IFournisseurDonneesExternesPourReglementsRules), SingleChannelCallParameterModifier.None)
                            };
                        // The cast sits inside the try, so an InvalidCastException from an
                        // unexpected result type also goes through OnExceptionCall and may be
                        // retried.
                        return ((BusinessResult<BordereauReglement>)(this.CallMethod(typeof(IBordereauReglementService), "EnregistrerBordereauReglement", parameters)));
                    }
                    catch (Exception exception)
                    {
                        // Example: a failure on attempt 0 with OnExceptionCall(e, 0) returning
                        // true makes num 1 and rebuilds the parameters. If OnExceptionCall(e, 1)
                        // then returns false, the second exception is rethrown.
                        if (!this.OnExceptionCall(exception, num))
                        {
                            // A bare throw keeps the original stack trace.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per public call, whether it returned or threw.
                this.AfterCall(("EnregistrerBordereauReglement"));
            }
        }
        
        public virtual BusinessResult SupprimerBordereauReglement(Guid id)
        {
            this.BeforeCall(("SupprimerBordereauReglement"));
            int num = 0;
            try
            {
                for (; (true == true); num = (num + 1))
                {
                    try
                    {
                        // The id is sent with typeof(Guid); Guid.Empty is not rejected here.
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(id, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[] {
                            parameter
                            };
                        // A null result passes the cast and is returned as null; an object that is
                        // not a BusinessResult raises InvalidCastException inside the try.
                        return ((BusinessResult)(this.CallMethod(typeof(IBordereauReglementService), "SupprimerBordereauReglement", parameters)));
                    }
                    catch (Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall(("SupprimerBordereauReglement"));
            }
        }
        
        public virtual BusinessResult VerrouillerBordereauReglement(Guid id)
        {
            this.BeforeCall(("VerrouillerBordereauReglement"));
            int num = 0;
            try
            {
                for (; (true == true); num = (num + 1))
                {
                    try
                    {
                        // Same single-parameter layout as the deletion call; only the operation
                        // name string differs.
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(id, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[] {
                            parameter
                            };
                        return ((BusinessResult)(this.CallMethod(typeof(IBordereauReglementService), "VerrouillerBordereauReglement", parameters)));
                    }
                    catch (Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall(("VerrouillerBordereauReglement"));
            }
        }
        
        public virtual BusinessResult<List<BordereauReglement>> LireListeBordereaux(BordereauReglementFiltre filtre)
        {
            this.BeforeCall(("LireListeBordereaux"));
            int num = 0;
            try
            {
                for (; (true == true); num = (num + 1))
                {
                    try
                    {
                        // The filter is sent even when null, typed as BordereauReglementFiltre.
                        SingleChannelCallParameter parameter = new SingleChannelCallParameter(filtre, typeof(BordereauReglementFiltre), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter[] parameters = new SingleChannelCallParameter[] {
                            parameter
                            };
                        // If CallMethod returns something other than a
                        // BusinessResult<List<BordereauReglement>>, the cast fails here and the
                        // failure enters the retry logic.
                        return ((BusinessResult<List<BordereauReglement>>)(this.CallMethod(typeof(IBordereauReglementService), "LireListeBordereaux", parameters)));
                    }
                    catch (Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall(("LireListeBordereaux"));
            }
        }
    }
}
