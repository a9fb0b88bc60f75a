/*
 * Adapts the remote preference-edition contract to the local business interfaces by forwarding
 * each call to the proxy's InnerInterface. Every method follows the same pattern. It calls
 * BeforeCall with the operation name, then runs a loop that invokes the matching inner method and
 * returns its result at once, and it calls AfterCall in a finally block. When a call throws, the
 * base class's OnExceptionCall is given the exception and the number of retries made so far, and
 * it decides whether to try again or let the exception escape. The retry counter is a local
 * variable, so each call, including concurrent ones, starts counting from zero.
 */
namespace Lanlavik.Compta.ComptaGenerale.Editions.Preferences
{

    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Editions.Preference;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
    using System.Collections.Generic;
    using System;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;


    #region Adapter

    /// <summary>
    /// Adapter du proxy.
    /// Expose l'interface métier demandée. 
    /// S'occupe des appels WCF et de la gestion de la reconnexion automatique en cas de timeout du service.
    /// </summary>
    public class PrefEditionServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IPrefEditionServiceDynamic_ForWCF>, IPrefEditionService, Lanlavik.ServiceModel.IServiceBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences.IPreferenceValeurTransfertsService<CO_PrefDomaineEdition>, Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceComptaService<TypeParametrageEdition>
    {
        /// <summary>
        /// All four arguments go unchanged to ServiceProxyBase. The endpoint name, the
        /// configuration file, the client context and the service provider are held there, and this
        /// class adds no state of its own.
        /// </summary>
        public PrefEditionServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        
        /// <summary>
        /// Loads the preference value aggregate for one concept within the given context. It gets
        /// the result by forwarding both arguments to the inner contract, retrying under the rule
        /// that OnExceptionCall applies.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<AggregatPreferenceValeur<CO_PrefDomaineEdition>> ChargerAggregatPreferenceValeur(ContextePreference contexte, string idConcept)
        {
            // BeforeCall runs outside the try block. If it throws, no inner call is attempted and
            // AfterCall is not run for this operation.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            // Counts retries already made, not attempts. The first attempt sees 0, the second sees
            // 1, and so on.
            int retryCount;
            Lanlavik.Data.BusinessResult<AggregatPreferenceValeur<CO_PrefDomaineEdition>> returnedValue;
            try
            {
                retryCount = 0;
                // The loop sets no limit of its own. It ends only when the inner call returns a
                // value or when OnExceptionCall returns false and the exception is rethrown.
                for (;;)
                {
                    try
                    {
                        // Returning from inside the try still passes through the outer finally.
                        // AfterCall therefore runs once per public call, however many attempts
                        // were needed.
                        returnedValue = this.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept);
                        return returnedValue;
                    }
                    catch (System.Exception exception)
                    {
                        // Worked case. The first attempt throws and OnExceptionCall(ex, 0) returns
                        // true, so retryCount becomes 1 and the loop runs again. The second
                        // attempt throws and OnExceptionCall(ex, 1) returns false. The second
                        // exception is then rethrown and AfterCall runs once.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            // Incremented only after OnExceptionCall has seen the old value. The
                            // base class always receives the count of retries made before the
                            // current failure.
                            retryCount = (retryCount + 1);
                            continue;
                        }
                        // A bare throw rethrows the caught exception with its original stack
                        // trace, so callers see the failure from the inner call rather than from
                        // this adapter.
                        throw;
                    }
                }
            }
            finally
            {
                // Runs on every exit, whether success, a rethrown exception or a failure during a
                // retry. Any bookkeeping started by BeforeCall is closed with the same operation
                // name.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Same as the two-argument overload but also sends idMasque. A null idMasque is passed
        /// through as is and not replaced here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<AggregatPreferenceValeur<CO_PrefDomaineEdition>> ChargerAggregatPreferenceValeur(ContextePreference contexte, string idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            int retryCount;
            Lanlavik.Data.BusinessResult<AggregatPreferenceValeur<CO_PrefDomaineEdition>> returnedValue;
            try
            {
                retryCount = 0;
                for (;;)
                {
                    try
                    {
                        returnedValue = this.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                        return returnedValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (retryCount + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Loads the synthesised preference value for a concept using only its identifier, with no
        /// context argument. This overload maps to the one-argument inner method.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefDomaineEdition> ChargerSynthesePreferenceValeur(string idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int retryCount;
            Lanlavik.Data.BusinessResult<CO_PrefDomaineEdition> returnedValue;
            try
            {
                retryCount = 0;
                for (;;)
                {
                    try
                    {
                        returnedValue = this.InnerInterface.ChargerSynthesePreferenceValeur(idConcept);
                        return returnedValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (retryCount + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Variant of the synthesis load that adds an optional mask identifier. Retry and
        /// BeforeCall/AfterCall bookkeeping are identical, and all overloads share the operation
        /// name "ChargerSynthesePreferenceValeur".
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefDomaineEdition> ChargerSynthesePreferenceValeur(string idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int retryCount;
            Lanlavik.Data.BusinessResult<CO_PrefDomaineEdition> returnedValue;
            try
            {
                retryCount = 0;
                for (;;)
                {
                    try
                    {
                        returnedValue = this.InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque);
                        return returnedValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (retryCount + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Synthesis load scoped by an explicit ContextePreference instead of only a concept
        /// identifier. Overload resolution picks this method when a context is supplied without a
        /// mask.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefDomaineEdition> ChargerSynthesePreferenceValeur(ContextePreference contexte, string idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int retryCount;
            Lanlavik.Data.BusinessResult<CO_PrefDomaineEdition> returnedValue;
            try
            {
                retryCount = 0;
                for (;;)
                {
                    try
                    {
                        returnedValue = this.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept);
                        return returnedValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (retryCount + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Fullest synthesis overload, taking context, concept and optional mask. Each argument
        /// goes unchanged to the inner contract.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefDomaineEdition> ChargerSynthesePreferenceValeur(ContextePreference contexte, string idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int retryCount;
            Lanlavik.Data.BusinessResult<CO_PrefDomaineEdition> returnedValue;
            try
            {
                retryCount = 0;
                for (;;)
                {
                    try
                    {
                        returnedValue = this.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                        return returnedValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (retryCount + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Saves the given entity as the preference value for the concept in the context. The whole
        /// call may be retried when OnExceptionCall allows it, so the inner save may run more than
        /// once for a single call here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, string idConcept, CO_PrefDomaineEdition entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int retryCount;
            Lanlavik.Data.BusinessResult returnedValue;
            try
            {
                retryCount = 0;
                for (;;)
                {
                    try
                    {
                        // Only the BusinessResult returned by the inner service is passed back.
                        // Any outcome it reports goes to the caller unchanged, and only exceptions
                        // take part in the retry loop.
                        returnedValue = this.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite);
                        return returnedValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (retryCount + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Save overload that also carries an optional mask identifier, placed before the entity in
        /// the argument list. It otherwise follows the same retry rules as the three-argument save.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, string idConcept, System.Nullable<int> idMasque, CO_PrefDomaineEdition entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int retryCount;
            Lanlavik.Data.BusinessResult returnedValue;
            try
            {
                retryCount = 0;
                for (;;)
                {
                    try
                    {
                        returnedValue = this.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                        return returnedValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (retryCount + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Asks the inner service for the preference context that matches a concept and an optional
        /// mask. Unlike the other methods, it returns the context object directly rather than a
        /// BusinessResult, so failures reach the caller only as exceptions.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference ObtenirContexte(string idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ObtenirContexte");
            int retryCount;
            Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference returnedValue;
            try
            {
                retryCount = 0;
                for (;;)
                {
                    try
                    {
                        returnedValue = this.InnerInterface.ObtenirContexte(idConcept, idMasque);
                        return returnedValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (retryCount + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirContexte");
            }
        }
        
        /// <summary>
        /// Loads the list of accounting preferences, typed by TypeParametrageEdition, for one
        /// category Guid. This is the only method here that implements the IPreferenceComptaService
        /// contract.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<TypeParametrageEdition>>> ChargerListePreferenceCompta(System.Guid idCategorie)
        {
            this.BeforeCall("ChargerListePreferenceCompta");
            int retryCount;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<TypeParametrageEdition>>> returnedValue;
            try
            {
                retryCount = 0;
                for (;;)
                {
                    try
                    {
                        // The list comes back inside the BusinessResult exactly as the inner
                        // service built it. No filtering, copying or null handling happens here.
                        returnedValue = this.InnerInterface.ChargerListePreferenceCompta(idCategorie);
                        return returnedValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount = (retryCount + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListePreferenceCompta");
            }
        }
    }
    #endregion
}
