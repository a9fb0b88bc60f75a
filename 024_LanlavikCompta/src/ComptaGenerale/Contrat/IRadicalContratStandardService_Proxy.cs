/*
 * Carries the three IRadicalContratStandardService calls over a SingleChannelCaller. Each method
 * runs BeforeCall once and wraps its arguments in SingleChannelCallParameter objects. It then
 * invokes CallMethod with the interface type and the method name, reads businessResult back from
 * its Out wrapper, and casts the returned object. Failures go to OnExceptionCall with the attempt
 * count, which decides between another attempt and rethrowing. AfterCall closes every call from a
 * finally block.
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
    /// Every method reports its business outcome through an out BusinessResult, which is reset
    /// before each attempt.
    /// </summary>
    public class IRadicalContratStandardService_Proxy : SingleChannelProxyBase, IRadicalContratStandardService, IServiceBase
    {
        #region Constructeurs

        #region IRadicalContratStandardService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
        public IRadicalContratStandardService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
        {
        }
        #endregion IRadicalContratStandardService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
        #endregion

        #region Méthodes publiques

        #region ChargerListeRadicalContratStandard
        /// <summary>
        /// typeDossier is the only input. A null string is wrapped with typeof(string) like any
        /// other value.
        /// </summary>
        public virtual List<RadicalContratStandard> ChargerListeRadicalContratStandard(string typeDossier, out BusinessResult businessResult)
        {
            BeforeCall("ChargerListeRadicalContratStandard");
            try
            {
                // The loop is unbounded. count is 0 on the first attempt and grows by one for each
                // failure that is retried. Only a successful return or a rethrow leaves the loop.
                for (Int32 count = 0; true; count++)
                {
                    try
                    {
                        // Must be assigned before the wrapper on the next line reads it. Resetting
                        // it on each attempt makes every attempt start from the default.
                        businessResult = default(BusinessResult);
                        SingleChannelCallParameter parameterTypeDossier = new SingleChannelCallParameter(typeDossier, typeof(string));
                        SingleChannelCallParameter parameterBusinessResult = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
                        // The name string and the wrapper order mirror the interface method, so
                        // they must change along with it.
                        Object retour = CallMethod(typeof(IRadicalContratStandardService), "ChargerListeRadicalContratStandard", parameterTypeDossier, parameterBusinessResult);
                        businessResult = (BusinessResult)parameterBusinessResult.Value;
                        return (List<RadicalContratStandard>)retour;
                    }
                    catch (Exception ex)
                    {
                        // throw; keeps the original exception and stack. When OnExceptionCall
                        // returns true, the loop starts a new attempt instead.
                        if (!OnExceptionCall(ex, count))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeRadicalContratStandard");
            }
        }
        #endregion ChargerListeRadicalContratStandard

        #region EnregistrerRadicalContratStandard
        /// <summary>
        /// Returns the object CallMethod yields, cast to RadicalContratStandard. An object of
        /// another type would make the cast throw inside the retry try block.
        /// </summary>
        public virtual RadicalContratStandard EnregistrerRadicalContratStandard(RadicalContratStandard radicalContratStandard, out BusinessResult businessResult)
        {
            BeforeCall("EnregistrerRadicalContratStandard");
            try
            {
                for (Int32 count = 0; true; count++)
                {
                    try
                    {
                        businessResult = default(BusinessResult);
                        SingleChannelCallParameter parameterRadicalContratStandard = new SingleChannelCallParameter(radicalContratStandard, typeof(RadicalContratStandard));
                        SingleChannelCallParameter parameterBusinessResult = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
                        Object retour = CallMethod(typeof(IRadicalContratStandardService), "EnregistrerRadicalContratStandard", parameterRadicalContratStandard, parameterBusinessResult);
                        businessResult = (BusinessResult)parameterBusinessResult.Value;
                        return (RadicalContratStandard)retour;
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
                AfterCall("EnregistrerRadicalContratStandard");
            }
        }
        #endregion EnregistrerRadicalContratStandard

        #region SupprimerRadicalContratStandard
        /// <summary>
        /// Only idRadicalContratStandard is sent, unlike the étalon deletion, which also takes a
        /// dossier id. The call's return value is ignored.
        /// </summary>
        public virtual void SupprimerRadicalContratStandard(Guid idRadicalContratStandard, out BusinessResult businessResult)
        {
            BeforeCall("SupprimerRadicalContratStandard");
            try
            {
                for (Int32 count = 0; true; count++)
                {
                    try
                    {
                        businessResult = default(BusinessResult);
                        SingleChannelCallParameter parameterIdRadicalContratStandard = new SingleChannelCallParameter(idRadicalContratStandard, typeof(Guid));
                        SingleChannelCallParameter parameterBusinessResult = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
                        CallMethod(typeof(IRadicalContratStandardService), "SupprimerRadicalContratStandard", parameterIdRadicalContratStandard, parameterBusinessResult);
                        businessResult = (BusinessResult)parameterBusinessResult.Value;
                        // The bare return ends the retry loop after a successful call.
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
                // Runs once, after the last attempt, whether it returned or threw.
                AfterCall("SupprimerRadicalContratStandard");
            }
        }
        #endregion SupprimerRadicalContratStandard
        #endregion
    }
}
