/*
 * Client-side proxy for IRadicalEmpruntEtalonService that turns each interface method into a
 * CallMethod request on the single-channel caller it inherits from SingleChannelProxyBase. Every
 * operation takes the same path. BeforeCall is given the operation name, then a loop wraps each
 * argument in a SingleChannelCallParameter marked In or Out and makes one CallMethod invocation.
 * Out values are then copied back into the C# out parameters and the returned object is cast. Any
 * exception, a failed cast included, goes to OnExceptionCall with the number of retries so far,
 * and that decides whether the loop runs again. Once the try is entered, AfterCall runs in a
 * finally block whether the call returns or throws.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    
    /// <summary>
    /// Defines a proxy class.
    /// </summary>
    [ProxyClass(typeof(IRadicalEmpruntEtalonService))]
    public class IRadicalEmpruntEtalonService_Proxy : SingleChannelProxyBase, IRadicalEmpruntEtalonService, IServiceBase
    {
        /// <summary>
        /// Initializes a new instance for the <see cref="IRadicalEmpruntEtalonService_Proxy" /> class.
        /// </summary>
        /// <param name="caller">The client caller used to do WCF calls</param>
        /// <param name="serviceProvider">Service Provider reference.</param>
        /// <param name="clientContext">Client Context reference.</param>
        public IRadicalEmpruntEtalonService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Charges the list of FI_PW_RadicalEmpruntEtalon.
        /// </summary>
        /// <returns>List of FI_PW_RadicalEmpruntEtalon instances.</returns>
        #region Original Method Declaration
        /// <remarks>
        /// <p>EX_TECHNIQUE - Exception Technique.</p>
        /// </remarks>
        /// <param name="businessResult">The method result.</param>
        /// <param name="radicauxSupprimes">indique si des radical ont dû être supprimé</param>
        /// <param name="criteresEtendue">Enum qcode les criteres de récupération des pourcentages d'un emprunt étalon</param>
        /// <param name="domaineId">identifiant du domaine auquel se rattache l'étalon</param>
        /// <param name="idEtalon">Id the l'étalon</param>
        #endregion
        [System.Diagnostics.DebuggerHidden()]
        [RetryOnRemoteTimeout(typeof(IRadicalEmpruntEtalonService), "ChargerListeRadicalEmpruntEtalonAvecSuppressionRadicauxMauvaisTypeDossier")]
        public virtual System.Collections.Generic.List<RadicalEmpruntEtalon> ChargerListeRadicalEmpruntEtalonAvecSuppressionRadicauxMauvaisTypeDossier(EnumCriteresEtendueRadicalEmpruntEtalon criteresEtendue, System.Nullable<int> domaineId, System.Guid idEtalon, out System.Boolean radicauxSupprimes, out BusinessResult businessResult)
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall is not run for this
            // call. The same operation name string appears in the RetryOnRemoteTimeout attribute,
            // BeforeCall, CallMethod and AfterCall, so renaming the operation means changing all
            // four.
            BeforeCall("ChargerListeRadicalEmpruntEtalonAvecSuppressionRadicauxMauvaisTypeDossier");
            try
            {
                // Counts the retries already granted: the first failure is reported to
                // OnExceptionCall with 0, the second with 1, and so on.
                int retries = 0;
                // The loop never ends by itself. It exits only through the return after a
                // successful call or through the rethrow when OnExceptionCall refuses another
                // attempt.
                while(true)
                {
                    try
                    {
                        // Out parameters are reset at the start of every attempt. If a later cast
                        // throws after radicauxSupprimes was already set, the next attempt starts
                        // again from false and null.
                        radicauxSupprimes = false;
                        businessResult = null;
                        
                        // Each argument is wrapped with its declared type and its direction, and
                        // the wrappers are rebuilt on every attempt rather than reused.
                        SingleChannelCallParameter criteresEtendueParameter = new SingleChannelCallParameter(criteresEtendue, typeof(EnumCriteresEtendueRadicalEmpruntEtalon), SingleChannelCallParameterModifier.In);
                        // domaineId may be null. Its Nullable<int> type is passed explicitly
                        // because a null nullable boxes to a null reference that carries no type.
                        SingleChannelCallParameter domaineIdParameter = new SingleChannelCallParameter(domaineId, typeof(System.Nullable<int>), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter idEtalonParameter = new SingleChannelCallParameter(idEtalon, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        // Out parameters are still wrapped, holding their placeholder value (false
                        // or null), so the array keeps one entry per contract parameter.
                        SingleChannelCallParameter radicauxSupprimesParameter = new SingleChannelCallParameter(radicauxSupprimes, typeof(System.Boolean), SingleChannelCallParameterModifier.Out);
                        SingleChannelCallParameter businessResultParameter = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
                        // The array follows the method signature: the three In arguments first,
                        // then the two Out parameters. The operation is named by the interface
                        // type plus the method-name string.
                        object result = CallMethod(typeof(IRadicalEmpruntEtalonService), "ChargerListeRadicalEmpruntEtalonAvecSuppressionRadicauxMauvaisTypeDossier", 
                            new SingleChannelCallParameter[] {
                                        criteresEtendueParameter, domaineIdParameter, idEtalonParameter, radicauxSupprimesParameter, businessResultParameter});
                        // Out values are read back from the wrapper objects only after CallMethod
                        // returns. Unboxing into bool throws if Value is null, and that exception
                        // goes through the same retry decision below.
                        radicauxSupprimes = (System.Boolean)radicauxSupprimesParameter.Value;
                        // A cast to a reference type, so a null Value simply gives a null
                        // businessResult.
                        businessResult = (BusinessResult)businessResultParameter.Value;
                        
                        // A null result casts to null without error. An object of another type
                        // throws InvalidCastException inside the try and so also reaches
                        // OnExceptionCall.
                        return ((System.Collections.Generic.List<RadicalEmpruntEtalon>)(result));
                    }
                    catch(Exception ex)
                    {
                        // OnExceptionCall gets the exception and the retry count. True restarts
                        // the loop with freshly built parameters; false falls through to the
                        // rethrow.
                        if (OnExceptionCall(ex, retries))
                        {
                            // Incremented only when a retry is granted, so the value equals the
                            // number of attempts made beyond the first.
                            retries++;
                            continue;
                        }
                        // A bare throw rethrows the same exception and keeps its original stack
                        // trace.
                        throw;
                    }
                }
            }
            finally
            {
                // Runs once per public call, not once per attempt, after either the successful
                // return or the final rethrow.
                AfterCall("ChargerListeRadicalEmpruntEtalonAvecSuppressionRadicauxMauvaisTypeDossier");
            }
        }
        
        /// <summary>
        /// Charges the list of FI_PW_RadicalEmpruntEtalon.
        /// </summary>
        /// <returns>List of FI_PW_RadicalEmpruntEtalon instances.</returns>
        #region Original Method Declaration
        /// <remarks>
        /// <p>EX_TECHNIQUE - Exception Technique.</p>
        /// </remarks>
        /// <param name="businessResult">The method result.</param>
        /// <param name="criteresEtendue">Enum qcode les criteres de récupération des pourcentages d'un emprunt étalon</param>
        /// <param name="domaineId">identifiant du domaine auquel se rattache l'étalon</param>
        /// <param name="idEtalon">Id the l'étalon</param>
        #endregion
        [System.Diagnostics.DebuggerHidden()]
        [RetryOnRemoteTimeout(typeof(IRadicalEmpruntEtalonService), "ChargerListeRadicalEmpruntEtalon")]
        public virtual System.Collections.Generic.List<RadicalEmpruntEtalon> ChargerListeRadicalEmpruntEtalon(EnumCriteresEtendueRadicalEmpruntEtalon criteresEtendue, System.Nullable<int> domaineId, System.Guid idEtalon, out BusinessResult businessResult)
        {
            // Same flow as the method above, except that no radicauxSupprimes flag is returned;
            // businessResult is the only output besides the list.
            BeforeCall("ChargerListeRadicalEmpruntEtalon");
            try
            {
                int retries = 0;
                while(true)
                {
                    try
                    {
                        // With a single out parameter, only businessResult needs resetting before
                        // each attempt.
                        businessResult = null;
                        
                        SingleChannelCallParameter criteresEtendueParameter = new SingleChannelCallParameter(criteresEtendue, typeof(EnumCriteresEtendueRadicalEmpruntEtalon), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter domaineIdParameter = new SingleChannelCallParameter(domaineId, typeof(System.Nullable<int>), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter idEtalonParameter = new SingleChannelCallParameter(idEtalon, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        // businessResult is wrapped while still null, only to hold its slot as the
                        // Out entry.
                        SingleChannelCallParameter businessResultParameter = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
                        // Four entries here: criteresEtendue, domaineId and idEtalon as In, then
                        // businessResult as Out.
                        object result = CallMethod(typeof(IRadicalEmpruntEtalonService), "ChargerListeRadicalEmpruntEtalon", 
                            new SingleChannelCallParameter[] {
                                        criteresEtendueParameter, domaineIdParameter, idEtalonParameter, businessResultParameter});
                        // Read back only after a successful CallMethod, so a failed attempt leaves
                        // businessResult null.
                        businessResult = (BusinessResult)businessResultParameter.Value;
                        
                        return ((System.Collections.Generic.List<RadicalEmpruntEtalon>)(result));
                    }
                    catch(Exception ex)
                    {
                        // Uses the same retry rule as the other operations, with retries counted
                        // per public call and starting again at 0 on the next call.
                        if (OnExceptionCall(ex, retries))
                        {
                            retries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeRadicalEmpruntEtalon");
            }
        }
        
        /// <summary>
        /// Saves radicalEmpruntEtalon data instance.
        /// </summary>
        /// <returns>Entity FI_PW_RadicalEmpruntEtalon instance.</returns>
        #region Original Method Declaration
        /// <remarks>
        /// <p>EX_TECHNIQUE - Exception Technique.</p>
        /// <p>EX_BUSINESS_RADICALEMPRUNTETALON_IS_NULL - L'entité est à null.</p>
        /// <p>EX_BUSINESS_RADICALEMPRUNTETALON_BAD_OPERATION - L'Id envoyé est à Guid.Empty.</p>
        /// </remarks>
        /// <param name="businessResult">The method result.</param>
        /// <param name="radicalEmpruntEtalon">A FI_PW_RadicalEmpruntEtalon instance.</param>
        /// <param name="criteresEtendue">Enum qcode les criteres de récupération des pourcentages d'un emprunt etalon</param>
        #endregion
        [System.Diagnostics.DebuggerHidden()]
        [RetryOnRemoteTimeout(typeof(IRadicalEmpruntEtalonService), "EnregistrerRadicalEmpruntEtalon")]
        public virtual RadicalEmpruntEtalon EnregistrerRadicalEmpruntEtalon(RadicalEmpruntEtalon radicalEmpruntEtalon, EnumCriteresEtendueRadicalEmpruntEtalon criteresEtendue, out BusinessResult businessResult)
        {
            // Save operation. The method returns whatever object CallMethod gives back, cast to
            // RadicalEmpruntEtalon.
            BeforeCall("EnregistrerRadicalEmpruntEtalon");
            try
            {
                int retries = 0;
                while(true)
                {
                    try
                    {
                        businessResult = null;
                        
                        // No null check is made here; a null entity is wrapped and sent like any
                        // other value.
                        SingleChannelCallParameter radicalEmpruntEtalonParameter = new SingleChannelCallParameter(radicalEmpruntEtalon, typeof(RadicalEmpruntEtalon), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter criteresEtendueParameter = new SingleChannelCallParameter(criteresEtendue, typeof(EnumCriteresEtendueRadicalEmpruntEtalon), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter businessResultParameter = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
                        // Two In arguments, the entity and the criteria, then the Out
                        // businessResult, in signature order.
                        object result = CallMethod(typeof(IRadicalEmpruntEtalonService), "EnregistrerRadicalEmpruntEtalon", 
                            new SingleChannelCallParameter[] {
                                        radicalEmpruntEtalonParameter, criteresEtendueParameter, businessResultParameter});
                        businessResult = (BusinessResult)businessResultParameter.Value;
                        
                        // A null reply casts to a null entity. A reply of another type throws
                        // InvalidCastException, which goes to OnExceptionCall.
                        return ((RadicalEmpruntEtalon)(result));
                    }
                    catch(Exception ex)
                    {
                        // A granted retry sends the same entity instance and criteria again.
                        if (OnExceptionCall(ex, retries))
                        {
                            retries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerRadicalEmpruntEtalon");
            }
        }
        
        /// <summary>
        /// Deletes radicalEmpruntEtalon data instance.
        /// </summary>
        #region Original Method Declaration
        /// <remarks>
        /// <p>EX_TECHNIQUE - Exception Technique.</p>
        /// </remarks>
        /// <param name="businessResult">The method result.</param>
        /// <param name="idRadicalEmpruntEtalon">An instance of type System.Guid.</param>
        /// <param name="dossierId">Dossier Id</param>
        #endregion
        [System.Diagnostics.DebuggerHidden()]
        [RetryOnRemoteTimeout(typeof(IRadicalEmpruntEtalonService), "SupprimerRadicalEmpruntEtalon")]
        public virtual void SupprimerRadicalEmpruntEtalon(System.Guid idRadicalEmpruntEtalon, System.Guid dossierId, out BusinessResult businessResult)
        {
            // Delete operation with no return value; only businessResult is read back after the
            // call.
            BeforeCall("SupprimerRadicalEmpruntEtalon");
            try
            {
                int retries = 0;
                while(true)
                {
                    try
                    {
                        businessResult = null;
                        
                        // Both identifiers are plain Guid values. Guid.Empty is not rejected here
                        // and is sent as is.
                        SingleChannelCallParameter idRadicalEmpruntEtalonParameter = new SingleChannelCallParameter(idRadicalEmpruntEtalon, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter businessResultParameter = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
                        // The object returned by CallMethod is stored but never read, since the
                        // operation is void.
                        object result = CallMethod(typeof(IRadicalEmpruntEtalonService), "SupprimerRadicalEmpruntEtalon", 
                            new SingleChannelCallParameter[] {
                                        idRadicalEmpruntEtalonParameter, dossierIdParameter, businessResultParameter});
                        businessResult = (BusinessResult)businessResultParameter.Value;
                        
                        // This explicit return is what leaves the retry loop after a successful
                        // delete; without it, while(true) would call the service again.
                        return;
                    }
                    catch(Exception ex)
                    {
                        // A failed delete is retried with the same two identifiers if
                        // OnExceptionCall allows it.
                        if (OnExceptionCall(ex, retries))
                        {
                            retries++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // Paired with the BeforeCall at the top of this method under the same operation
                // name.
                AfterCall("SupprimerRadicalEmpruntEtalon");
            }
        }
    }
}
