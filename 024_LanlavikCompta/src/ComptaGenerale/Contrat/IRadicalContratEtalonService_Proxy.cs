/*
 * Carries the four IRadicalContratEtalonService calls over a SingleChannelCaller by turning each
 * one into a CallMethod request. Every method has the same shape. BeforeCall runs once. A loop
 * then wraps each argument in a SingleChannelCallParameter, calls CallMethod with the interface
 * type and the method name, copies out-parameter values back from their wrappers, and casts the
 * returned object. A thrown exception is handed to OnExceptionCall with the attempt number, and
 * the attempt is repeated only when that returns true. AfterCall runs once in a finally block,
 * whatever the outcome.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System.ServiceModel;
using System.Collections.Generic;
using Lanlavik.Compta.Plateforme.Accesseurs;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Holds no state of its own. The caller, service provider and client context given to the
    /// constructor go straight to SingleChannelProxyBase, and every method here relies on the
    /// inherited BeforeCall, CallMethod, OnExceptionCall and AfterCall.
    /// </summary>
    public class IRadicalContratEtalonService_Proxy : SingleChannelProxyBase, IRadicalContratEtalonService, IServiceBase
    {
        #region Constructeurs

        #region IRadicalContratEtalonService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
        public IRadicalContratEtalonService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
        {
        }
        #endregion IRadicalContratEtalonService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
        #endregion

        #region Méthodes publiques

        #region ChargerListeRadicalContratEtalonAvecSuppressionRadicauxMauvaisTypeDossier
        public virtual List<RadicalContratEtalon> ChargerListeRadicalContratEtalonAvecSuppressionRadicauxMauvaisTypeDossier(EnumCriteresEtendueRadicalContratEtalon criteresEtendue, int? domaineId, Guid idEtalon, out Boolean radicauxSupprimes, out BusinessResult businessResult)
        {
            // Called once per public call, before the retry loop, so retries do not repeat it. The
            // same name string is passed to AfterCall in the finally block.
            BeforeCall("ChargerListeRadicalContratEtalonAvecSuppressionRadicauxMauvaisTypeDossier");
            try
            {
                // The loop has no exit condition of its own: it ends only through a successful
                // return or a rethrow. count is the number of attempts already made, so the first
                // attempt sees 0. Example: the first attempt throws and OnExceptionCall(ex, 0)
                // returns true, so the body runs again with count 1. If that attempt also throws
                // and OnExceptionCall(ex, 1) returns false, the second exception propagates.
                for (Int32 count = 0; true; count++)
                {
                    try
                    {
                        // The out parameters are reset at the start of every attempt. C# forbids
                        // reading an out parameter before it is assigned, and the wrappers below
                        // are built from these values.
                        radicauxSupprimes = default(Boolean);
                        businessResult = default(BusinessResult);
                        // Each wrapper pairs a value with its declared parameter type, for example
                        // int? for domaineId, so the declared type is available alongside the
                        // value even when domaineId is null.
                        SingleChannelCallParameter parameterCriteresEtendue = new SingleChannelCallParameter(criteresEtendue, typeof(EnumCriteresEtendueRadicalContratEtalon));
                        SingleChannelCallParameter parameterDomaineId = new SingleChannelCallParameter(domaineId, typeof(int?));
                        SingleChannelCallParameter parameterIdEtalon = new SingleChannelCallParameter(idEtalon, typeof(Guid));
                        // The Out modifier marks the two wrappers whose Value is read back once
                        // CallMethod returns.
                        SingleChannelCallParameter parameterRadicauxSupprimes = new SingleChannelCallParameter(radicauxSupprimes, typeof(Boolean), SingleChannelCallParameterModifier.Out);
                        SingleChannelCallParameter parameterBusinessResult = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
                        // The method name string and the order of the wrappers mirror the
                        // interface declaration. A change to that signature therefore has to be
                        // made here too.
                        Object retour = CallMethod(typeof(IRadicalContratEtalonService), "ChargerListeRadicalContratEtalonAvecSuppressionRadicauxMauvaisTypeDossier", parameterCriteresEtendue, parameterDomaineId, parameterIdEtalon, parameterRadicauxSupprimes, parameterBusinessResult);
                        // These are unboxing and reference casts. If a wrapper's Value were null
                        // or of another type, the cast would throw inside the try and go through
                        // OnExceptionCall like a failed call.
                        radicauxSupprimes = (Boolean)parameterRadicauxSupprimes.Value;
                        businessResult = (BusinessResult)parameterBusinessResult.Value;
                        // A null result casts to a null list. The return leaves both the loop and
                        // the outer try, and the finally block still runs AfterCall.
                        return (List<RadicalContratEtalon>)retour;
                    }
                    catch (Exception ex)
                    {
                        // A false answer rethrows with throw;, which keeps the original stack
                        // trace. A true answer falls through to the next loop iteration with count
                        // incremented.
                        if (!OnExceptionCall(ex, count))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs exactly once per public call, after the successful attempt or after the
                // final rethrow.
                AfterCall("ChargerListeRadicalContratEtalonAvecSuppressionRadicauxMauvaisTypeDossier");
            }
        }
        #endregion ChargerListeRadicalContratEtalonAvecSuppressionRadicauxMauvaisTypeDossier

        #region ChargerListeRadicalContratEtalon
        /// <summary>
        /// Follows the same sequence as the method above, without the radicauxSupprimes value. Only
        /// businessResult comes back through an Out wrapper.
        /// </summary>
        public virtual List<RadicalContratEtalon> ChargerListeRadicalContratEtalon(EnumCriteresEtendueRadicalContratEtalon criteresEtendue, int? domaineId, Guid idEtalon, out BusinessResult businessResult)
        {
            BeforeCall("ChargerListeRadicalContratEtalon");
            try
            {
                for (Int32 count = 0; true; count++)
                {
                    try
                    {
                        // Reset on every attempt so that the wrapper below is built from an
                        // assigned value.
                        businessResult = default(BusinessResult);
                        SingleChannelCallParameter parameterCriteresEtendue = new SingleChannelCallParameter(criteresEtendue, typeof(EnumCriteresEtendueRadicalContratEtalon));
                        SingleChannelCallParameter parameterDomaineId = new SingleChannelCallParameter(domaineId, typeof(int?));
                        SingleChannelCallParameter parameterIdEtalon = new SingleChannelCallParameter(idEtalon, typeof(Guid));
                        SingleChannelCallParameter parameterBusinessResult = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
                        Object retour = CallMethod(typeof(IRadicalContratEtalonService), "ChargerListeRadicalContratEtalon", parameterCriteresEtendue, parameterDomaineId, parameterIdEtalon, parameterBusinessResult);
                        businessResult = (BusinessResult)parameterBusinessResult.Value;
                        return (List<RadicalContratEtalon>)retour;
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, count))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeRadicalContratEtalon");
            }
        }
        #endregion ChargerListeRadicalContratEtalon

        #region EnregistrerRadicalContratEtalon
        /// <summary>
        /// Sends the whole radicalContratEtalon object together with the criteria, and returns
        /// whatever object CallMethod gives back, cast to RadicalContratEtalon.
        /// </summary>
        public virtual RadicalContratEtalon EnregistrerRadicalContratEtalon(RadicalContratEtalon radicalContratEtalon, EnumCriteresEtendueRadicalContratEtalon criteresEtendue, out BusinessResult businessResult)
        {
            BeforeCall("EnregistrerRadicalContratEtalon");
            try
            {
                for (Int32 count = 0; true; count++)
                {
                    try
                    {
                        businessResult = default(BusinessResult);
                        SingleChannelCallParameter parameterRadicalContratEtalon = new SingleChannelCallParameter(radicalContratEtalon, typeof(RadicalContratEtalon));
                        SingleChannelCallParameter parameterCriteresEtendue = new SingleChannelCallParameter(criteresEtendue, typeof(EnumCriteresEtendueRadicalContratEtalon));
                        SingleChannelCallParameter parameterBusinessResult = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
                        Object retour = CallMethod(typeof(IRadicalContratEtalonService), "EnregistrerRadicalContratEtalon", parameterRadicalContratEtalon, parameterCriteresEtendue, parameterBusinessResult);
                        businessResult = (BusinessResult)parameterBusinessResult.Value;
                        return (RadicalContratEtalon)retour;
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, count))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerRadicalContratEtalon");
            }
        }
        #endregion EnregistrerRadicalContratEtalon

        #region SupprimerRadicalContratEtalon
        /// <summary>
        /// Returns nothing: CallMethod's result is discarded and only businessResult is read back.
        /// </summary>
        public virtual void SupprimerRadicalContratEtalon(Guid idRadicalContratEtalon, Guid dossierId, out BusinessResult businessResult)
        {
            BeforeCall("SupprimerRadicalContratEtalon");
            try
            {
                for (Int32 count = 0; true; count++)
                {
                    try
                    {
                        businessResult = default(BusinessResult);
                        SingleChannelCallParameter parameterIdRadicalContratEtalon = new SingleChannelCallParameter(idRadicalContratEtalon, typeof(Guid));
                        SingleChannelCallParameter parameterDossierId = new SingleChannelCallParameter(dossierId, typeof(Guid));
                        SingleChannelCallParameter parameterBusinessResult = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
                        CallMethod(typeof(IRadicalContratEtalonService), "SupprimerRadicalContratEtalon", parameterIdRadicalContratEtalon, parameterDossierId, parameterBusinessResult);
                        businessResult = (BusinessResult)parameterBusinessResult.Value;
                        // This bare return is the only normal way out of the loop for the void
                        // call.
                        return;
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, count))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once, whether the deletion succeeded or the last exception was rethrown.
                AfterCall("SupprimerRadicalContratEtalon");
            }
        }
        #endregion SupprimerRadicalContratEtalon
        #endregion
    }
}
