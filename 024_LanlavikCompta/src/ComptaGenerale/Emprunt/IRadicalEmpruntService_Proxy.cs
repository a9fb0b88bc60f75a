/*
 * Client-side proxy for IRadicalEmpruntService. Its four methods each send one named operation
 * through CallMethod of the inherited SingleChannelProxyBase. Inside each method, the arguments
 * are packed into an ordered array of SingleChannelCallParameter wrappers, with Out slots for
 * values the service returns. After the call, those slots are copied back into C# out parameters
 * and the result is cast to the declared return type. Failures of the call or of the casts go to
 * OnExceptionCall, which decides whether the attempt is repeated. BeforeCall and AfterCall bracket
 * the whole sequence once per public call.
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
    [ProxyClass(typeof(IRadicalEmpruntService))]
    public class IRadicalEmpruntService_Proxy : SingleChannelProxyBase, IRadicalEmpruntService, IServiceBase
    {
        /// <summary>
        /// Initializes a new instance for the <see cref="IRadicalEmpruntService_Proxy" /> class.
        /// </summary>
        /// <param name="caller">The client caller used to do WCF calls</param>
        /// <param name="serviceProvider">Service Provider reference.</param>
        /// <param name="clientContext">Client Context reference.</param>
        public IRadicalEmpruntService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Charges the list of FI_PW_Radicaux_Emprunt.
        /// </summary>
        /// <returns>List of FI_PW_Radicaux_Emprunt instances.</returns>
        #region Original Method Declaration
        /// <remarks>
        /// <p>EX_TECHNIQUE - Exception Technique.</p>
        /// </remarks>
        /// <param name="businessResult">The method result.</param>
        /// <param name="radicauxSupprimes">indique si des radical ont dû être supprimé</param>
        /// <param name="criteresEtendue">Enum qcode les criteres de récupération des pourcentages d'un emprunt</param>
        /// <param name="domaineId">identifiant du domaine auquel se rattache le compte</param>
        /// <param name="dossierId">The id of the dossier that needs data</param>
        /// <param name="typeDossier">Indicateur dossier actif ou histo</param>
        #endregion
        [System.Diagnostics.DebuggerHidden()]
        [RetryOnRemoteTimeout(typeof(IRadicalEmpruntService), "ChargerListeRadicalEmpruntAvecSuppressionRadicauxMauvaisTypeDossier")]
        public virtual System.Collections.Generic.List<RadicalEmprunt> ChargerListeRadicalEmpruntAvecSuppressionRadicauxMauvaisTypeDossier(EnumCriteresEtendueRadicalEmprunt criteresEtendue, System.Nullable<int> domaineId, System.Guid dossierId, System.String typeDossier, out System.Boolean radicauxSupprimes, out BusinessResult businessResult)
        {
            // Called before the try, so an exception here skips the AfterCall in the finally
            // block.
            BeforeCall("ChargerListeRadicalEmpruntAvecSuppressionRadicauxMauvaisTypeDossier");
            try
            {
                // Starts at 0 for every public call; OnExceptionCall sees 0 on the first failure,
                // 1 on the second, and so on.
                int retries = 0;
                // Ends only through the return or the rethrow below; the number of attempts is
                // decided entirely by OnExceptionCall.
                while(true)
                {
                    try
                    {
                        // Both out parameters are reset on each attempt, so a partly completed
                        // failed attempt never hands its values to the next one.
                        radicauxSupprimes = false;
                        businessResult = null;
                        
                        // The criteria are passed with their enum type so each wrapper carries the
                        // declared contract type next to its value.
                        SingleChannelCallParameter criteresEtendueParameter = new SingleChannelCallParameter(criteresEtendue, typeof(EnumCriteresEtendueRadicalEmprunt), SingleChannelCallParameterModifier.In);
                        // domaineId is nullable; a null value boxes to a null reference, which is
                        // why the Nullable<int> type is given explicitly.
                        SingleChannelCallParameter domaineIdParameter = new SingleChannelCallParameter(domaineId, typeof(System.Nullable<int>), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        // typeDossier is not checked here; a null or empty string is wrapped and
                        // sent unchanged.
                        SingleChannelCallParameter typeDossierParameter = new SingleChannelCallParameter(typeDossier, typeof(System.String), SingleChannelCallParameterModifier.In);
                        // The two Out wrappers hold only placeholders (false, null); their
                        // meaningful values exist only after CallMethod returns.
                        SingleChannelCallParameter radicauxSupprimesParameter = new SingleChannelCallParameter(radicauxSupprimes, typeof(System.Boolean), SingleChannelCallParameterModifier.Out);
                        SingleChannelCallParameter businessResultParameter = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
                        // Six entries, in signature order: four In arguments, then
                        // radicauxSupprimes and businessResult as Out.
                        object result = CallMethod(typeof(IRadicalEmpruntService), "ChargerListeRadicalEmpruntAvecSuppressionRadicauxMauvaisTypeDossier", 
                            new SingleChannelCallParameter[] {
                                        criteresEtendueParameter, domaineIdParameter, dossierIdParameter, typeDossierParameter, radicauxSupprimesParameter, businessResultParameter});
                        // Unboxing to bool throws if the wrapper's Value is null. That exception
                        // is raised inside the try and takes the same retry path as a failed call.
                        radicauxSupprimes = (System.Boolean)radicauxSupprimesParameter.Value;
                        // Reference cast: a null Value yields a null businessResult without error.
                        businessResult = (BusinessResult)businessResultParameter.Value;
                        
                        // A null result is returned as a null list. A value of another type throws
                        // InvalidCastException, which also reaches OnExceptionCall.
                        return ((System.Collections.Generic.List<RadicalEmprunt>)(result));
                    }
                    catch(Exception ex)
                    {
                        // True means try again with freshly built wrappers; false lets the
                        // exception leave the method.
                        if (OnExceptionCall(ex, retries))
                        {
                            // Incremented only when a retry is granted, so it counts extra
                            // attempts, not failures overall.
                            retries++;
                            continue;
                        }
                        // A bare throw keeps the exception's original stack trace for the caller.
                        throw;
                    }
                }
            }
            finally
            {
                // Executed exactly once after the try is entered, whether the loop returned or
                // rethrew.
                AfterCall("ChargerListeRadicalEmpruntAvecSuppressionRadicauxMauvaisTypeDossier");
            }
        }
        
        /// <summary>
        /// Charges the list of FI_PW_Radicaux_Emprunt.
        /// </summary>
        /// <returns>List of FI_PW_Radicaux_Emprunt instances.</returns>
        #region Original Method Declaration
        /// <remarks>
        /// <p>EX_TECHNIQUE - Exception Technique.</p>
        /// </remarks>
        /// <param name="businessResult">The method result.</param>
        /// <param name="criteresEtendue">Enum qcode les criteres de récupération des pourcentages d'un emprunt</param>
        /// <param name="dossierId">The id of the dossier that needs data</param>
        #endregion
        [System.Diagnostics.DebuggerHidden()]
        [RetryOnRemoteTimeout(typeof(IRadicalEmpruntService), "ChargerListeRadicalEmprunt")]
        public virtual System.Collections.Generic.List<RadicalEmprunt> ChargerListeRadicalEmprunt(EnumCriteresEtendueRadicalEmprunt criteresEtendue, System.Guid dossierId, out BusinessResult businessResult)
        {
            // Same flow with fewer inputs: this operation takes only the criteria and the dossier
            // id and returns businessResult as its single output.
            BeforeCall("ChargerListeRadicalEmprunt");
            try
            {
                int retries = 0;
                while(true)
                {
                    try
                    {
                        // Only one out parameter exists here, and it is reset before each attempt.
                        businessResult = null;
                        
                        // Each wrapper pairs a value with its declared type and an In or Out
                        // direction.
                        SingleChannelCallParameter criteresEtendueParameter = new SingleChannelCallParameter(criteresEtendue, typeof(EnumCriteresEtendueRadicalEmprunt), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter businessResultParameter = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
                        // Three entries: criteresEtendue and dossierId as In, then businessResult
                        // as Out.
                        object result = CallMethod(typeof(IRadicalEmpruntService), "ChargerListeRadicalEmprunt", 
                            new SingleChannelCallParameter[] {
                                        criteresEtendueParameter, dossierIdParameter, businessResultParameter});
                        // Copied back only after CallMethod succeeds, so on a failed attempt
                        // businessResult keeps the null set above.
                        businessResult = (BusinessResult)businessResultParameter.Value;
                        
                        return ((System.Collections.Generic.List<RadicalEmprunt>)(result));
                    }
                    catch(Exception ex)
                    {
                        // Each of the four operations uses the same retry rule, keyed by its own
                        // retries counter.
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
                // Uses the same operation name string as BeforeCall and CallMethod in this method.
                AfterCall("ChargerListeRadicalEmprunt");
            }
        }
        
        /// <summary>
        /// Saves radicalEmprunt data instance.
        /// </summary>
        /// <returns>Entity FI_PW_Radicaux_Emprunt instance.</returns>
        #region Original Method Declaration
        /// <remarks>
        /// <p>EX_TECHNIQUE - Exception Technique.</p>
        /// <p>EX_BUSINESS_RADICALEMPRUNT_IS_NULL - L'entité est à null.</p>
        /// <p>EX_BUSINESS_RADICALEMPRUNT_BAD_OPERATION - L'id du radical emprunt est à Guid.Empty.</p>
        /// </remarks>
        /// <param name="businessResult">The method result.</param>
        /// <param name="radicalEmprunt">A FI_PW_Radicaux_Emprunt instance.</param>
        /// <param name="criteresEtendue">Enum qcode les criteres de récupération des pourcentages d'un emprunt</param>
        #endregion
        [System.Diagnostics.DebuggerHidden()]
        [RetryOnRemoteTimeout(typeof(IRadicalEmpruntService), "EnregistrerRadicalEmprunt")]
        public virtual RadicalEmprunt EnregistrerRadicalEmprunt(RadicalEmprunt radicalEmprunt, EnumCriteresEtendueRadicalEmprunt criteresEtendue, out BusinessResult businessResult)
        {
            // Save operation. The returned entity is whatever object CallMethod gives back, cast
            // to RadicalEmprunt.
            BeforeCall("EnregistrerRadicalEmprunt");
            try
            {
                int retries = 0;
                while(true)
                {
                    try
                    {
                        // Reset before each attempt so the out parameter is always assigned before
                        // any return.
                        businessResult = null;
                        
                        // The entity is wrapped without a null check; a null radicalEmprunt is
                        // sent as is.
                        SingleChannelCallParameter radicalEmpruntParameter = new SingleChannelCallParameter(radicalEmprunt, typeof(RadicalEmprunt), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter criteresEtendueParameter = new SingleChannelCallParameter(criteresEtendue, typeof(EnumCriteresEtendueRadicalEmprunt), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter businessResultParameter = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
                        // Two In arguments, the entity and the criteria, followed by the Out
                        // businessResult.
                        object result = CallMethod(typeof(IRadicalEmpruntService), "EnregistrerRadicalEmprunt", 
                            new SingleChannelCallParameter[] {
                                        radicalEmpruntParameter, criteresEtendueParameter, businessResultParameter});
                        businessResult = (BusinessResult)businessResultParameter.Value;
                        
                        // A null reply gives a null entity; a reply of another type throws
                        // InvalidCastException inside the try.
                        return ((RadicalEmprunt)(result));
                    }
                    catch(Exception ex)
                    {
                        // A granted retry re-sends the same entity instance with the same
                        // criteria.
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
                // Runs even when the save ends in a rethrown exception.
                AfterCall("EnregistrerRadicalEmprunt");
            }
        }
        
        /// <summary>
        /// Deletes radicalEmprunt data instance.
        /// </summary>
        #region Original Method Declaration
        /// <remarks>
        /// <p>EX_TECHNIQUE - Exception Technique.</p>
        /// <p>EX_BUSINESS_CONTRAT_IS_NULL - L'entité est à null.</p>
        /// <p>EX_BUSINESS_CONTRAT_BAD_OPERATION - l'id du contrat est à Guid.Empty.</p>
        /// <p>EX_SAVE_NO_DATA - Problème d'enregistrement</p>
        /// </remarks>
        /// <param name="businessResult">The method result.</param>
        /// <param name="IdRadicalEmprunt">A System.Guid representing id business communication to delete.</param>
        /// <param name="dossierId">The id of the dossier that needs data</param>
        #endregion
        [System.Diagnostics.DebuggerHidden()]
        [RetryOnRemoteTimeout(typeof(IRadicalEmpruntService), "SupprimerRadicalEmprunt")]
        public virtual void SupprimerRadicalEmprunt(System.Guid IdRadicalEmprunt, System.Guid dossierId, out BusinessResult businessResult)
        {
            // Delete operation. It returns nothing, so only businessResult is read back after the
            // call.
            BeforeCall("SupprimerRadicalEmprunt");
            try
            {
                int retries = 0;
                while(true)
                {
                    try
                    {
                        // Reset per attempt, like the out parameters of the other operations.
                        businessResult = null;
                        
                        // Guid.Empty is not rejected here; both identifiers are sent exactly as
                        // given.
                        SingleChannelCallParameter IdRadicalEmpruntParameter = new SingleChannelCallParameter(IdRadicalEmprunt, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.In);
                        SingleChannelCallParameter businessResultParameter = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
                        // The result of CallMethod is assigned but never used, since the operation
                        // is void.
                        object result = CallMethod(typeof(IRadicalEmpruntService), "SupprimerRadicalEmprunt", 
                            new SingleChannelCallParameter[] {
                                        IdRadicalEmpruntParameter, dossierIdParameter, businessResultParameter});
                        // A null Value simply leaves businessResult null.
                        businessResult = (BusinessResult)businessResultParameter.Value;
                        
                        // This return is the only way out of the loop on success; without it the
                        // delete would be requested again.
                        return;
                    }
                    catch(Exception ex)
                    {
                        // A failed delete is repeated with the same identifiers if OnExceptionCall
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
                // Closes the BeforeCall made at the top of this method, once per public call.
                AfterCall("SupprimerRadicalEmprunt");
            }
        }
    }
}
