/*
 * Client-side proxy for IRadicalEmpruntStandardService. Each of its three methods sends a named
 * operation through CallMethod of the inherited SingleChannelProxyBase. Arguments travel as an
 * ordered array of SingleChannelCallParameter wrappers, and the Out slot for businessResult is
 * read back after the call. The returned object is cast to the declared type. A failure at any
 * step goes to OnExceptionCall, which decides whether the attempt is repeated. BeforeCall and
 * AfterCall bracket each public call once.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.Compta.Common.Entities;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    
    /// <summary>
    /// Defines a proxy class.
    /// </summary>
    [ProxyClass(typeof(IRadicalEmpruntStandardService))]
    public class IRadicalEmpruntStandardService_Proxy : SingleChannelProxyBase, IRadicalEmpruntStandardService, IServiceBase
    {
        /// <summary>
        /// Initializes a new instance for the <see cref="IRadicalEmpruntStandardService_Proxy" /> class.
        /// </summary>
        /// <param name="caller">The client caller used to do WCF calls</param>
        /// <param name="serviceProvider">Service Provider reference.</param>
        /// <param name="clientContext">Client Context reference.</param>
        public IRadicalEmpruntStandardService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Charges the list of IW.Business.ComptaGenerale.Emprunt.RadicalEmpruntStandard instances.
        /// </summary>
        /// <returns>List of IW.Business.ComptaGenerale.Emprunt.RadicalEmpruntStandard instances.</returns>
        #region Original Method Declaration
        /// <remarks>
        /// <p>EX_TECHNIQUE - Exception Technique.</p>
        /// </remarks>
        /// <param name="businessResult">The method result.</param>
        /// <param name="typeDossier">Indicateur de travail dossier actif ou histo</param>
        #endregion
        [System.Diagnostics.DebuggerHidden()]
        [RetryOnRemoteTimeout(typeof(IRadicalEmpruntStandardService), "ChargerListeRadicalEmpruntStandard")]
        public virtual System.Collections.Generic.List<RadicalEmpruntStandard> ChargerListeRadicalEmpruntStandard(System.String typeDossier, out BusinessResult businessResult)
        {
            // Outside the try, so an exception from BeforeCall skips the AfterCall below.
            BeforeCall("ChargerListeRadicalEmpruntStandard");
            try
            {
                // Per-call retry counter, passed to OnExceptionCall: 0 on the first failure, 1 on
                // the second.
                int retries = 0;
                while(true)
                {
                    try
                    {
                        // Reset on every attempt so businessResult is null until a call succeeds.
                        businessResult = null;
                        
                        // typeDossier is the only input and is not checked; a null or empty string
                        // is sent unchanged.
                        SingleChannelCallParameter typeDossierParameter = new SingleChannelCallParameter(typeDossier, typeof(System.String), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter businessResultParameter = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
                        // Two entries: typeDossier as In, then businessResult as Out.
                        object result = CallMethod(typeof(IRadicalEmpruntStandardService), "ChargerListeRadicalEmpruntStandard", 
                            new SingleChannelCallParameter[] {
                                        typeDossierParameter, businessResultParameter});
                        // Read back only after CallMethod returns; a null Value gives a null
                        // businessResult.
                        businessResult = (BusinessResult)businessResultParameter.Value;
                        
                        // A null result is returned as a null list. A result of another type
                        // throws InvalidCastException inside the try.
                        return ((System.Collections.Generic.List<RadicalEmpruntStandard>)(result));
                    }
                    catch(Exception ex)
                    {
                        // True repeats the loop with fresh wrappers; false leads to the rethrow.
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
                // Runs once whether the method returned or rethrew.
                AfterCall("ChargerListeRadicalEmpruntStandard");
            }
        }
        
        /// <summary>
        /// Saves radicalEmpruntStandard data instance.
        /// </summary>
        /// <returns>Entity IW.Business.ComptaGenerale.Emprunt.RadicalEmpruntStandard instance.</returns>
        #region Original Method Declaration
        /// <remarks>
        /// <p>EX_TECHNIQUE - Exception Technique.</p>
        /// <p>EX_BUSINESS_CONTRAT_IS_NULL - L'entité est à null.</p>
        /// <p>EX_BUSINESS_CONTRAT_BAD_OPERATION - l'id du contrat est à Guid.Empty.</p>
        /// <p>EX_SAVE_NO_DATA - Problème d'enregistrement</p>
        /// </remarks>
        /// <param name="businessResult">The method result.</param>
        /// <param name="radicalEmpruntStandard">A IW.Business.ComptaGenerale.Emprunt.RadicalEmpruntStandard instance.</param>
        #endregion
        [System.Diagnostics.DebuggerHidden()]
        [RetryOnRemoteTimeout(typeof(IRadicalEmpruntStandardService), "EnregistrerRadicalEmpruntStandard")]
        public virtual RadicalEmpruntStandard EnregistrerRadicalEmpruntStandard(RadicalEmpruntStandard radicalEmpruntStandard, out BusinessResult businessResult)
        {
            // Save operation with no criteria argument. It returns whatever object CallMethod
            // gives back, cast to RadicalEmpruntStandard.
            BeforeCall("EnregistrerRadicalEmpruntStandard");
            try
            {
                int retries = 0;
                while(true)
                {
                    try
                    {
                        // Assigned first so the out parameter is set on every normal return path.
                        businessResult = null;
                        
                        // No null check on the entity here; null is wrapped and sent like any
                        // other value.
                        SingleChannelCallParameter radicalEmpruntStandardParameter = new SingleChannelCallParameter(radicalEmpruntStandard, typeof(RadicalEmpruntStandard), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter businessResultParameter = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
                        // The entity as In, then businessResult as Out, in signature order.
                        object result = CallMethod(typeof(IRadicalEmpruntStandardService), "EnregistrerRadicalEmpruntStandard", 
                            new SingleChannelCallParameter[] {
                                        radicalEmpruntStandardParameter, businessResultParameter});
                        businessResult = (BusinessResult)businessResultParameter.Value;
                        
                        // A cast failure raised here is caught below and goes through the same
                        // retry decision as a failed call.
                        return ((RadicalEmpruntStandard)(result));
                    }
                    catch(Exception ex)
                    {
                        // A granted retry sends the same entity instance again.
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
                // Same operation name string as the attribute, BeforeCall and CallMethod above.
                AfterCall("EnregistrerRadicalEmpruntStandard");
            }
        }
        
        /// <summary>
        /// Deletes radicalEmpruntStandard data instance.
        /// </summary>
        #region Original Method Declaration
        /// <remarks>
        /// <p>EX_TECHNIQUE - Exception Technique.</p>
        /// <p>EX_BUSINESS_CONTRAT_IS_NULL - L'entité est à null.</p>
        /// <p>EX_BUSINESS_CONTRAT_BAD_OPERATION - l'id du contrat est à Guid.Empty.</p>
        /// <p>EX_SAVE_NO_DATA - Problème d'enregistrement</p>
        /// </remarks>
        /// <param name="businessResult">The method result.</param>
        /// <param name="idRadicalEmpruntStandard">A System.Guid representing id business communication to delete.</param>
        #endregion
        [System.Diagnostics.DebuggerHidden()]
        [RetryOnRemoteTimeout(typeof(IRadicalEmpruntStandardService), "SupprimerRadicalEmpruntStandard")]
        public virtual void SupprimerRadicalEmpruntStandard(System.Guid idRadicalEmpruntStandard, out BusinessResult businessResult)
        {
            // Delete operation. It returns nothing, so only businessResult comes back.
            BeforeCall("SupprimerRadicalEmpruntStandard");
            try
            {
                int retries = 0;
                while(true)
                {
                    try
                    {
                        // Reset before each attempt.
                        businessResult = null;
                        
                        // Guid.Empty is not rejected here; the identifier is sent as given.
                        SingleChannelCallParameter idRadicalEmpruntStandardParameter = new SingleChannelCallParameter(idRadicalEmpruntStandard, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter businessResultParameter = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
                        // The returned object is stored but unused, since the operation is void.
                        object result = CallMethod(typeof(IRadicalEmpruntStandardService), "SupprimerRadicalEmpruntStandard", 
                            new SingleChannelCallParameter[] {
                                        idRadicalEmpruntStandardParameter, businessResultParameter});
                        // A null Value leaves businessResult null.
                        businessResult = (BusinessResult)businessResultParameter.Value;
                        
                        // Leaves the loop after a successful delete; without it, while(true) would
                        // repeat the request.
                        return;
                    }
                    catch(Exception ex)
                    {
                        // A failed delete is repeated with the same identifier if OnExceptionCall
                        // allows it.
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
                // Runs once per public call, after success or after the final rethrow.
                AfterCall("SupprimerRadicalEmpruntStandard");
            }
        }
    }
}
