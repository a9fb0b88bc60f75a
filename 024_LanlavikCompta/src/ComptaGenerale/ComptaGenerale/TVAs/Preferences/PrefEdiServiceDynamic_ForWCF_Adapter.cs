/*
 * Client-side proxy that forwards EDI preference operations to a remote service contract and adds
 * the same call wrapper around every operation. Each public method calls BeforeCall with the
 * operation name, then invokes the matching member of InnerInterface inside a loop. The loop
 * repeats the call while OnExceptionCall accepts the failure for the current attempt number, and
 * rethrows otherwise. AfterCall runs in a finally block, so it pairs with BeforeCall on both the
 * success path and the failure path. The class keeps no state of its own; the endpoint, context
 * and retry policy all belong to ServiceProxyBase.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>
    /// Implements three preference interfaces over the single remote contract
    /// IPrefEdiServiceDynamic_ForWCF, so callers that depend on any of those interfaces can use
    /// this proxy in place of a local service.
    /// </summary>
    public class PrefEdiServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IPrefEdiServiceDynamic_ForWCF>, IPrefEdiService, IServiceBase, IPreferenceValeurService<CO_PrefEdi>, IPreferenceComptaService<TypePrefEdi>
    {
        /// <summary>
        /// All four arguments go straight to ServiceProxyBase, which uses them to build the channel
        /// behind InnerInterface; no field is set here.
        /// </summary>
        public PrefEdiServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// Loads the preference value aggregate for a context and concept, with no mask argument,
        /// by delegating to the remote overload with the same parameters.
        /// </summary>
        public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefEdi>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept)
        {
            BusinessResult<AggregatPreferenceValeur<CO_PrefEdi>> result;
            // The string passed to BeforeCall and AfterCall is the operation name, and all
            // overloads of a name share it, so the base hooks cannot tell overloads apart.
            base.BeforeCall("ChargerAggregatPreferenceValeur");
            // Zero-based count of failed attempts so far, handed to OnExceptionCall so the base
            // class can limit or vary retries: the first failure reports 0, a failure after one
            // retry reports 1.
            int attemptCounter = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The result is assigned only here, just before break, so the return after
                        // the finally block is reached only with a value from a successful remote
                        // call.
                        result = base.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept);
                        break;
                    }
                    catch (Exception generatedExceptionName)
                    {
                        // If OnExceptionCall returns true, the same remote call is made again with
                        // the unchanged arguments; if it returns false, the exception leaves the
                        // method.
                        if (base.OnExceptionCall(generatedExceptionName, attemptCounter))
                        {
                            attemptCounter++;
                            continue;
                        }
                        // A bare throw rethrows the caught exception with its original stack
                        // trace, so callers see the remote or channel failure rather than a
                        // wrapped one.
                        throw;
                    }
                }
            }
            finally
            {
                // Runs once per public call, after the last attempt, whether that attempt returned
                // or threw; it does not run between retries.
                base.AfterCall("ChargerAggregatPreferenceValeur");
            }
            return result;
        }

        /// <summary>
        /// Same as the two-argument overload but also sends idMasque; a null value is passed
        /// through unchanged to the remote method.
        /// </summary>
        public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefEdi>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque)
        {
            BusinessResult<AggregatPreferenceValeur<CO_PrefEdi>> result;
            base.BeforeCall("ChargerAggregatPreferenceValeur");
            int attemptCounter = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        result = base.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                        break;
                    }
                    catch (Exception generatedExceptionName)
                    {
                        if (base.OnExceptionCall(generatedExceptionName, attemptCounter))
                        {
                            attemptCounter++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerAggregatPreferenceValeur");
            }
            return result;
        }

        /// <summary>
        /// Loads the synthesized preference value for a concept alone, with neither context nor
        /// mask, using the single-argument remote overload.
        /// </summary>
        public virtual BusinessResult<CO_PrefEdi> ChargerSynthesePreferenceValeur(Guid idConcept)
        {
            BusinessResult<CO_PrefEdi> result;
            base.BeforeCall("ChargerSynthesePreferenceValeur");
            int attemptCounter = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        result = base.InnerInterface.ChargerSynthesePreferenceValeur(idConcept);
                        break;
                    }
                    catch (Exception generatedExceptionName)
                    {
                        if (base.OnExceptionCall(generatedExceptionName, attemptCounter))
                        {
                            attemptCounter++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerSynthesePreferenceValeur");
            }
            return result;
        }

        /// <summary>
        /// Adds the nullable idMasque to the concept-only synthesis call and forwards both values
        /// as given.
        /// </summary>
        public virtual BusinessResult<CO_PrefEdi> ChargerSynthesePreferenceValeur(Guid idConcept, int? idMasque)
        {
            BusinessResult<CO_PrefEdi> result;
            base.BeforeCall("ChargerSynthesePreferenceValeur");
            int attemptCounter = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        result = base.InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque);
                        break;
                    }
                    catch (Exception generatedExceptionName)
                    {
                        if (base.OnExceptionCall(generatedExceptionName, attemptCounter))
                        {
                            attemptCounter++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerSynthesePreferenceValeur");
            }
            return result;
        }

        /// <summary>
        /// Context-aware synthesis call; it maps one-to-one to the remote overload taking a
        /// ContextePreference and a concept id.
        /// </summary>
        public virtual BusinessResult<CO_PrefEdi> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept)
        {
            BusinessResult<CO_PrefEdi> result;
            base.BeforeCall("ChargerSynthesePreferenceValeur");
            int attemptCounter = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        result = base.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept);
                        break;
                    }
                    catch (Exception generatedExceptionName)
                    {
                        if (base.OnExceptionCall(generatedExceptionName, attemptCounter))
                        {
                            attemptCounter++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerSynthesePreferenceValeur");
            }
            return result;
        }

        /// <summary>
        /// Most specific synthesis overload, forwarding context, concept and nullable mask in that
        /// order.
        /// </summary>
        public virtual BusinessResult<CO_PrefEdi> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque)
        {
            BusinessResult<CO_PrefEdi> result;
            base.BeforeCall("ChargerSynthesePreferenceValeur");
            int attemptCounter = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        result = base.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                        break;
                    }
                    catch (Exception generatedExceptionName)
                    {
                        if (base.OnExceptionCall(generatedExceptionName, attemptCounter))
                        {
                            attemptCounter++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerSynthesePreferenceValeur");
            }
            return result;
        }

        /// <summary>
        /// Saves a preference value entity for a context and concept. Because the retry loop
        /// resends the same entity after an accepted failure, a save that reached the service
        /// before the failure is submitted again.
        /// </summary>
        public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, CO_PrefEdi entite)
        {
            BusinessResult result;
            base.BeforeCall("EnregistrerPreferenceValeur");
            int attemptCounter = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The returned BusinessResult is non-generic, so on success this method
                        // carries back only the service's status result and no saved entity.
                        result = base.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite);
                        break;
                    }
                    catch (Exception generatedExceptionName)
                    {
                        if (base.OnExceptionCall(generatedExceptionName, attemptCounter))
                        {
                            attemptCounter++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                base.AfterCall("EnregistrerPreferenceValeur");
            }
            return result;
        }

        /// <summary>
        /// Mask-aware save; the remote call receives idMasque before entite, matching this method's
        /// parameter order.
        /// </summary>
        public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque, CO_PrefEdi entite)
        {
            BusinessResult result;
            base.BeforeCall("EnregistrerPreferenceValeur");
            int attemptCounter = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // As with the other save overload, each retry calls the remote method with
                        // the same four arguments.
                        result = base.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                        break;
                    }
                    catch (Exception generatedExceptionName)
                    {
                        if (base.OnExceptionCall(generatedExceptionName, attemptCounter))
                        {
                            attemptCounter++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                base.AfterCall("EnregistrerPreferenceValeur");
            }
            return result;
        }

        /// <summary>
        /// Lists the accounting preferences typed by TypePrefEdi for one category id, using the
        /// same before, retry and after sequence as the preference value methods.
        /// </summary>
        public virtual BusinessResult<List<PreferenceCompta<TypePrefEdi>>> ChargerListePreferenceCompta(Guid idCategorie)
        {
            BusinessResult<List<PreferenceCompta<TypePrefEdi>>> result;
            base.BeforeCall("ChargerListePreferenceCompta");
            int attemptCounter = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The list comes back inside a BusinessResult as returned by the remote
                        // call, and this proxy does not inspect or alter it.
                        result = base.InnerInterface.ChargerListePreferenceCompta(idCategorie);
                        break;
                    }
                    catch (Exception generatedExceptionName)
                    {
                        if (base.OnExceptionCall(generatedExceptionName, attemptCounter))
                        {
                            attemptCounter++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerListePreferenceCompta");
            }
            // Only reached after a successful attempt, because every failure path either loops
            // again or rethrows from the catch block.
            return result;
        }
    }
}
