/*
 * Exposes the IPrefRevisionService operations on top of a service proxy whose inner channel has
 * the IPrefRevisionServiceDynamic_ForWCF type. Each public method passes its arguments unchanged
 * to the matching InnerInterface operation and returns that result as it comes back. Every method
 * follows the same pattern: BeforeCall once with the operation name, then a loop that retries the
 * inner call while OnExceptionCall returns true, then AfterCall in a finally block. The class
 * holds no state of its own, so the connection, context and retry policy all live in the base
 * proxy.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences
{
    using System;     
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    
    // Adapter reproduisant l'interface de la classe proxy du contrat PrefRevisionServiceDynamic (délégation de calls)
    public class PrefRevisionServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.IPrefRevisionServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.IPrefRevisionService
    {
        
        
        /// <summary>
        /// Forwards the endpoint name, the WCF configuration file, the client context and the
        /// service provider to the base proxy unchanged and adds nothing.
        /// </summary>
        public PrefRevisionServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// Loads the preference value aggregate for a concept in the given preference context,
        /// without a mask argument, through the retry pattern shared by every method here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            // Runs before the try block, so if BeforeCall throws, no inner call is made and
            // AfterCall is not reached.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            // Counts failed attempts and starts at 0, so the first failure is reported to
            // OnExceptionCall as iteration 0.
            int retryIteration = 0;
            try
            {
                Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision>> output;
                // The loop ends only by returning a result or by rethrowing. There is no retry
                // limit in this method, so any cap must come from OnExceptionCall returning false.
                for (;;)
                {
                    try
                    {
                        // Each pass makes one fresh call with the same arguments. A retry repeats
                        // the whole remote operation rather than resuming it.
                        output = this.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept);
                        return output;
                    }
                    catch (System.Exception ex)
                    {
                        // For example, the first call fails and OnExceptionCall(ex, 0) returns
                        // true, so a second call is made. That call fails too and
                        // OnExceptionCall(ex, 1) returns false, so the second exception
                        // propagates. That is two inner calls, one BeforeCall and one AfterCall.
                        if ((this.OnExceptionCall(ex, retryIteration) == false))
                        {
                            // A bare throw keeps the original stack trace of the exception the
                            // inner call raised.
                            throw;
                        }
                        // Incremented only after OnExceptionCall has accepted a retry, so each
                        // failure gets its own index: 0, 1, 2 and so on.
                        retryIteration = (retryIteration + 1);
                    }
                }
            }
            finally
            {
                // Runs once per public call, whether the call returns or rethrows, and not once
                // per retry.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }

        /// <summary>
        /// Same as the two-argument overload but also forwards the nullable mask id. A null
        /// idMasque is passed through as-is, and its meaning is left to the inner service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
        {
            // Both overloads report the same operation name, so BeforeCall, AfterCall and
            // OnExceptionCall cannot tell them apart by name.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            int retryIteration = 0;
            try
            {
                Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision>> output;
                for (;;)
                {
                    try
                    {
                        output = this.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                        return output;
                    }
                    catch (System.Exception ex)
                    {
                        if ((this.OnExceptionCall(ex, retryIteration) == false))
                        {
                            throw;
                        }
                        retryIteration = (retryIteration + 1);
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }

        /// <summary>
        /// Loads the synthesized preference value for a concept from its id alone, with no context
        /// and no mask, as a single CO_PrefRevision result.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision> ChargerSynthesePreferenceValeur(System.Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int retryIteration = 0;
            try
            {
                Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision> output;
                for (;;)
                {
                    try
                    {
                        // This overload is resolved by its single Guid argument, so the inner
                        // call's matching overload receives only idConcept.
                        output = this.InnerInterface.ChargerSynthesePreferenceValeur(idConcept);
                        return output;
                    }
                    catch (System.Exception ex)
                    {
                        if ((this.OnExceptionCall(ex, retryIteration) == false))
                        {
                            throw;
                        }
                        retryIteration = (retryIteration + 1);
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Synthesis overload that adds the nullable mask id to the concept id, still without a
        /// preference context.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int retryIteration = 0;
            try
            {
                Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision> output;
                for (;;)
                {
                    try
                    {
                        output = this.InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque);
                        return output;
                    }
                    catch (System.Exception ex)
                    {
                        // Same retry decision as in the other methods. OnExceptionCall receives
                        // the exception and how many retries have already been allowed in this
                        // call.
                        if ((this.OnExceptionCall(ex, retryIteration) == false))
                        {
                            throw;
                        }
                        retryIteration = (retryIteration + 1);
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Synthesis overload scoped by a preference context plus the concept id, without a mask.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int retryIteration = 0;
            try
            {
                Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision> output;
                for (;;)
                {
                    try
                    {
                        output = this.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept);
                        return output;
                    }
                    catch (System.Exception ex)
                    {
                        if ((this.OnExceptionCall(ex, retryIteration) == false))
                        {
                            throw;
                        }
                        retryIteration = (retryIteration + 1);
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// The fullest synthesis overload, carrying context, concept id and nullable mask id
        /// together to the matching inner operation.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int retryIteration = 0;
            try
            {
                Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision> output;
                for (;;)
                {
                    try
                    {
                        output = this.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                        return output;
                    }
                    catch (System.Exception ex)
                    {
                        // A rejected retry leaves output unassigned, and the method exits only
                        // through the rethrow below.
                        if ((this.OnExceptionCall(ex, retryIteration) == false))
                        {
                            throw;
                        }
                        retryIteration = (retryIteration + 1);
                    }
                }
            }
            finally
            {
                // All five synthesis overloads share this operation name in both hooks.
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Saves a CO_PrefRevision value for a concept in a preference context and returns the
        /// non-generic BusinessResult from the inner call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int retryIteration = 0;
            try
            {
                Lanlavik.Data.BusinessResult output;
                for (;;)
                {
                    try
                    {
                        // On a retry the same entite instance is sent again, so whether a failed
                        // save may be repeated depends entirely on what OnExceptionCall decides.
                        output = this.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite);
                        return output;
                    }
                    catch (System.Exception ex)
                    {
                        if ((this.OnExceptionCall(ex, retryIteration) == false))
                        {
                            throw;
                        }
                        retryIteration = (retryIteration + 1);
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }

        /// <summary>
        /// Save overload that also forwards the nullable mask id. Note the argument order:
        /// contexte, idConcept, idMasque, entite.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences.CO_PrefRevision entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int retryIteration = 0;
            try
            {
                Lanlavik.Data.BusinessResult output;
                for (;;)
                {
                    try
                    {
                        // The argument order here must match the inner contract overload, since
                        // idMasque and entite differ in type and select that overload.
                        output = this.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                        return output;
                    }
                    catch (System.Exception ex)
                    {
                        if ((this.OnExceptionCall(ex, retryIteration) == false))
                        {
                            throw;
                        }
                        retryIteration = (retryIteration + 1);
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }

        /// <summary>
        /// Loads the list of accounting preferences, typed by TypeParametragePrefRevision, for one
        /// category id. The list comes back wrapped in a BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeParametragePrefRevision>>> ChargerListePreferenceCompta(System.Guid idCategorie)
        {
            this.BeforeCall("ChargerListePreferenceCompta");
            int retryIteration = 0;
            try
            {
                Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeParametragePrefRevision>>> output;
                for (;;)
                {
                    try
                    {
                        // The list is returned as the inner call produced it, with no filtering,
                        // copying or sorting here.
                        output = this.InnerInterface.ChargerListePreferenceCompta(idCategorie);
                        return output;
                    }
                    catch (System.Exception ex)
                    {
                        if ((this.OnExceptionCall(ex, retryIteration) == false))
                        {
                            throw;
                        }
                        retryIteration = (retryIteration + 1);
                    }
                }
            }
            finally
            {
                // Closes the call for this operation even when the list load ended in a rethrown
                // exception.
                this.AfterCall("ChargerListePreferenceCompta");
            }
        }
    }
}
