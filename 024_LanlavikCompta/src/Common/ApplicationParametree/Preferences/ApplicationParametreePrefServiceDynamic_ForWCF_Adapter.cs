/*
 * Implements the application-parametree preference service on the client side by forwarding every
 * call to the inner channel of a ServiceProxyBase typed on the dynamic WCF contract. Each of the
 * nine methods follows one pattern: BeforeCall with the operation name, a loop that invokes the
 * same-named operation on InnerInterface with the arguments unchanged, and AfterCall in a finally
 * block. When the remote call throws, OnExceptionCall receives the exception and the number of
 * retries made so far, and decides whether to try again or let the exception escape. Results are
 * returned exactly as received, with no mapping between the inner contract and the public
 * interface.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Preferences
{
    using System;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using CO_DataObject = Lanlavik.Compta.Common.Entities.Common.ApplicationParametree.Preferences.CO_PrefApplicationParametree;
    using CO_TypeParametrage = Lanlavik.Compta.Common.ApplicationParametree.Preferences.TypeParametrageApplicationParametree;
    using CO_Service = IApplicationParametreePrefService;
    
    /// <summary>
    /// Serves as the IApplicationParametreePrefService that callers use, while the base class
    /// supplies the inner proxy, the call hooks and the retry decision; every method is virtual, so
    /// a subclass can change one operation and keep the others.
    /// </summary>
    public class ApplicationParametreePrefServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.Common.ApplicationParametree.Preferences.IApplicationParametreePrefServiceDynamic_ForWCF>, Lanlavik.Compta.Common.ApplicationParametree.Preferences.IApplicationParametreePrefService
    {
        
        /// <summary>
        /// Passes all four arguments straight to the base constructor, which handles the endpoint
        /// configuration name and file, the client context and the service provider; this class
        /// keeps no state of its own.
        /// </summary>
        public ApplicationParametreePrefServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual Lanlavik.Data.BusinessResult<AggregatPreferenceValeur<CO_DataObject>> ChargerAggregatPreferenceValeur(ContextePreference contexte, System.Guid idConcept)
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall is not run for this
            // call; once it returns, AfterCall runs exactly once, however many attempts follow.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            try
            {
                // Counts the failed attempts that have been retried; the first failure reports 0
                // to OnExceptionCall.
                int numTries = 0;
                while (true)
                {
                    try
                    {
                        // A successful return leaves both the loop and the outer try, so the
                        // finally block still runs AfterCall before the result reaches the caller.
                        return base.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept);
                    }
                    catch (System.Exception ex)
                    {
                        // Example: a first failure calls OnExceptionCall(ex, 0); if that returns
                        // true, the count becomes 1 and the call is made again; a second failure
                        // calls OnExceptionCall(ex, 1), and a false answer there rethrows. The
                        // loop ends only on success or on a false answer, so the retry limit is
                        // decided entirely by OnExceptionCall.
                        if (this.OnExceptionCall(ex, numTries))
                        {
                            numTries = (numTries + 1);
                            continue;
                        }
                        else
                        {
                            // A bare throw rethrows the original exception with its stack trace
                            // intact, rather than raising a new one from here.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // The hook name matches the operation name, so both overloads of this method
                // report the same name and cannot be told apart by it.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Same as the two-argument overload, but it also forwards idMasque; a null value is passed
        /// on as null, and the service decides what that means.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<AggregatPreferenceValeur<CO_DataObject>> ChargerAggregatPreferenceValeur(ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            try
            {
                int numTries = 0;
                while (true)
                {
                    try
                    {
                        // Every retry resends the same contexte, idConcept and idMasque values,
                        // since nothing in the loop changes them.
                        return base.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTries))
                        {
                            numTries = (numTries + 1);
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Forwards only the concept identifier; the result wraps a single preference data object
        /// rather than an aggregate, and follows the same hook and retry pattern.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_DataObject> ChargerSynthesePreferenceValeur(System.Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int numTries = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ChargerSynthesePreferenceValeur(idConcept);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTries))
                        {
                            numTries = (numTries + 1);
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Adds the optional mask to the previous overload; as everywhere in this class, the
        /// arguments are handed on untouched.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_DataObject> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int numTries = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTries))
                        {
                            numTries = (numTries + 1);
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Takes a preference context along with the concept, and returns the same single-object
        /// result as the context-free overloads.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_DataObject> ChargerSynthesePreferenceValeur(ContextePreference contexte, System.Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int numTries = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTries))
                        {
                            numTries = (numTries + 1);
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// The most specific read overload, taking context, concept and optional mask; all three go
        /// to the inner call in the same order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_DataObject> ChargerSynthesePreferenceValeur(ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int numTries = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTries))
                        {
                            numTries = (numTries + 1);
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Returns a non-generic BusinessResult, so the caller gets a status back but no data.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, System.Guid idConcept, CO_DataObject entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            try
            {
                int numTries = 0;
                while (true)
                {
                    try
                    {
                        // Each retry sends the same entite object again; this adapter neither
                        // copies nor alters it between attempts.
                        return base.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTries))
                        {
                            numTries = (numTries + 1);
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Variant of the save that also carries the optional mask, placed before the entity in the
        /// argument order, matching the inner contract's signature.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, CO_DataObject entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            try
            {
                int numTries = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTries))
                        {
                            numTries = (numTries + 1);
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Returns the preferences for one category, each typed by
        /// TypeParametrageApplicationParametree; the list is passed through as the service returns
        /// it, whether null or empty.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<PreferenceCompta<CO_TypeParametrage>>> ChargerListePreferenceCompta(System.Guid idCategorie)
        {
            this.BeforeCall("ChargerListePreferenceCompta");
            try
            {
                int numTries = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ChargerListePreferenceCompta(idCategorie);
                    }
                    catch (System.Exception ex)
                    {
                        // The retry decision here uses the same counter rule as the other
                        // operations, starting again at 0 for each call of this method.
                        if (this.OnExceptionCall(ex, numTries))
                        {
                            numTries = (numTries + 1);
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListePreferenceCompta");
            }
        }
    }
}
