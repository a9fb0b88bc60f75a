/*
 * Forwards each preference call to the service object held by the stub base class, wrapping every
 * call in the same sequence: BeforeCall with the operation name, a retry loop around the forwarded
 * call, then AfterCall in a finally block. Most methods cast InnerInterface to
 * IPreferenceValeurTransfertsService<CO_PrefWebTransf>, but ChargerListePreferenceCompta casts it
 * to IPreferenceComptaService<PrefWebTranfert>, so the inner object must implement both interfaces
 * for every method to work. Whether to retry or give up is decided entirely by OnExceptionCall,
 * which gets each exception with the number of retries already made. Arguments and results pass
 * through unchanged.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences
{
    /// <summary>
    /// Classe servant à transformer d'une interface vers une autre. 
    /// Elle permet d'exécuter via le proxy du service, l'interface (hérité de cette classe). Si une méthode de l'interface est ajoutée, il est
    /// obligatoire d'ajouter la méthode dans cette classe.
    /// </summary>
    public class WebTransfertPrefService_Adapter : StandardServiceStubBase<IWebTransfertPrefService>, IWebTransfertPrefServiceDynamic_ForWCF
    {
        /// <summary>
        /// Loads the preference aggregate for a context and concept by forwarding both arguments.
        /// The overloads with and without idMasque pass the same operation name to the before and
        /// after hooks, so those hooks cannot tell them apart.
        /// </summary>
        public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefWebTransf>> ChargerAggregatPreferenceValeur(ContextePreference contexte, String idConcept)
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall is not run for this
            // call.
            base.BeforeCall(@"ChargerAggregatPreferenceValeur");
            try
            {
                // The counter is local to each public call and starts at zero. The first failure
                // reaches OnExceptionCall with 0, the second with 1, and so on, so it counts
                // retries already made, not attempts.
                int @__RetryCount = 0;
                // The loop ends only by returning a result or by rethrowing. It has no limit of
                // its own, so the number of attempts depends wholly on what OnExceptionCall
                // answers.
                while (true)
                {
                    try
                    {
                        // The cast is inside the inner try. If InnerInterface does not implement
                        // this interface, the InvalidCastException goes through OnExceptionCall
                        // like any other failure and may be retried.
                        return ((IPreferenceValeurTransfertsService<CO_PrefWebTransf>)(base.InnerInterface)).ChargerAggregatPreferenceValeur(contexte, idConcept);
                    }
                    catch (System.Exception __ex)
                    {
                        // Example: the forwarded call fails twice and OnExceptionCall returns true
                        // both times, then the call succeeds. The method returns the third result,
                        // and OnExceptionCall saw counts 0 and 1.
                        if (base.OnExceptionCall(__ex, @__RetryCount))
                        {
                            @__RetryCount++;
                        }
                        else
                        {
                            // A bare throw rethrows the same exception object and keeps its
                            // original stack trace.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs exactly once per public call, however many retries were made, both after a
                // return and after a rethrow.
                base.AfterCall(@"ChargerAggregatPreferenceValeur");
            }
        }
        /// <summary>
        /// idMasque is nullable and is forwarded as is, including null. What a missing mask means
        /// is left to the inner service.
        /// </summary>
        public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefWebTransf>> ChargerAggregatPreferenceValeur(ContextePreference contexte, String idConcept, System.Nullable<Int32> idMasque)
        {
            base.BeforeCall(@"ChargerAggregatPreferenceValeur");
            try
            {
                int @__RetryCount = 0;
                while (true)
                {
                    try
                    {
                        // Every retry forwards the same three argument references again. Nothing
                        // is rebuilt between attempts.
                        return ((IPreferenceValeurTransfertsService<CO_PrefWebTransf>)(base.InnerInterface)).ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (System.Exception __ex)
                    {
                        if (base.OnExceptionCall(__ex, @__RetryCount))
                        {
                            @__RetryCount++;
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
                base.AfterCall(@"ChargerAggregatPreferenceValeur");
            }
        }
        /// <summary>
        /// Loads the synthesized value from the concept identifier alone. It uses the same before,
        /// retry and after sequence as the other methods.
        /// </summary>
        public virtual BusinessResult<CO_PrefWebTransf> ChargerSynthesePreferenceValeur(String idConcept)
        {
            base.BeforeCall(@"ChargerSynthesePreferenceValeur");
            try
            {
                int @__RetryCount = 0;
                while (true)
                {
                    try
                    {
                        return ((IPreferenceValeurTransfertsService<CO_PrefWebTransf>)(base.InnerInterface)).ChargerSynthesePreferenceValeur(idConcept);
                    }
                    catch (System.Exception __ex)
                    {
                        if (base.OnExceptionCall(__ex, @__RetryCount))
                        {
                            @__RetryCount++;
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
                base.AfterCall(@"ChargerSynthesePreferenceValeur");
            }
        }
        /// <summary>
        /// Same as the overload above, adding a nullable mask identifier that is forwarded
        /// unchanged.
        /// </summary>
        public virtual BusinessResult<CO_PrefWebTransf> ChargerSynthesePreferenceValeur(String idConcept, System.Nullable<Int32> idMasque)
        {
            base.BeforeCall(@"ChargerSynthesePreferenceValeur");
            try
            {
                int @__RetryCount = 0;
                while (true)
                {
                    try
                    {
                        return ((IPreferenceValeurTransfertsService<CO_PrefWebTransf>)(base.InnerInterface)).ChargerSynthesePreferenceValeur(idConcept, idMasque);
                    }
                    catch (System.Exception __ex)
                    {
                        if (base.OnExceptionCall(__ex, @__RetryCount))
                        {
                            @__RetryCount++;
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
                base.AfterCall(@"ChargerSynthesePreferenceValeur");
            }
        }
        /// <summary>
        /// Takes an explicit ContextePreference in place of a mask. The context is passed through
        /// without checks.
        /// </summary>
        public virtual BusinessResult<CO_PrefWebTransf> ChargerSynthesePreferenceValeur(ContextePreference contexte, String idConcept)
        {
            base.BeforeCall(@"ChargerSynthesePreferenceValeur");
            try
            {
                int @__RetryCount = 0;
                while (true)
                {
                    try
                    {
                        return ((IPreferenceValeurTransfertsService<CO_PrefWebTransf>)(base.InnerInterface)).ChargerSynthesePreferenceValeur(contexte, idConcept);
                    }
                    catch (System.Exception __ex)
                    {
                        if (base.OnExceptionCall(__ex, @__RetryCount))
                        {
                            @__RetryCount++;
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
                base.AfterCall(@"ChargerSynthesePreferenceValeur");
            }
        }
        /// <summary>
        /// Takes both the context and the mask. The argument order matches the inner interface call
        /// exactly.
        /// </summary>
        public virtual BusinessResult<CO_PrefWebTransf> ChargerSynthesePreferenceValeur(ContextePreference contexte, String idConcept, System.Nullable<Int32> idMasque)
        {
            base.BeforeCall(@"ChargerSynthesePreferenceValeur");
            try
            {
                int @__RetryCount = 0;
                while (true)
                {
                    try
                    {
                        return ((IPreferenceValeurTransfertsService<CO_PrefWebTransf>)(base.InnerInterface)).ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (System.Exception __ex)
                    {
                        if (base.OnExceptionCall(__ex, @__RetryCount))
                        {
                            @__RetryCount++;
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
                base.AfterCall(@"ChargerSynthesePreferenceValeur");
            }
        }
        /// <summary>
        /// Saves the entity through the inner service and returns its BusinessResult without
        /// inspecting it. A retry sends the same entity again, so how a repeated save behaves
        /// depends on the inner service and on when OnExceptionCall allows a retry.
        /// </summary>
        public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, String idConcept, CO_PrefWebTransf entite)
        {
            base.BeforeCall(@"EnregistrerPreferenceValeur");
            try
            {
                int @__RetryCount = 0;
                while (true)
                {
                    try
                    {
                        return ((IPreferenceValeurTransfertsService<CO_PrefWebTransf>)(base.InnerInterface)).EnregistrerPreferenceValeur(contexte, idConcept, entite);
                    }
                    catch (System.Exception __ex)
                    {
                        if (base.OnExceptionCall(__ex, @__RetryCount))
                        {
                            @__RetryCount++;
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
                base.AfterCall(@"EnregistrerPreferenceValeur");
            }
        }
        /// <summary>
        /// In this overload idMasque comes before entite, and it is forwarded in that same
        /// position.
        /// </summary>
        public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, String idConcept, System.Nullable<Int32> idMasque, CO_PrefWebTransf entite)
        {
            base.BeforeCall(@"EnregistrerPreferenceValeur");
            try
            {
                int @__RetryCount = 0;
                while (true)
                {
                    try
                    {
                        return ((IPreferenceValeurTransfertsService<CO_PrefWebTransf>)(base.InnerInterface)).EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                    }
                    catch (System.Exception __ex)
                    {
                        if (base.OnExceptionCall(__ex, @__RetryCount))
                        {
                            @__RetryCount++;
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
                base.AfterCall(@"EnregistrerPreferenceValeur");
            }
        }
        /// <summary>
        /// Returns the ContextePreference directly instead of a BusinessResult. Failures therefore
        /// reach the caller only as exceptions, once OnExceptionCall declines a retry.
        /// </summary>
        public virtual ContextePreference ObtenirContexte(String idConcept, System.Nullable<Int32> idMasque)
        {
            base.BeforeCall(@"ObtenirContexte");
            try
            {
                int @__RetryCount = 0;
                while (true)
                {
                    try
                    {
                        return ((IPreferenceValeurTransfertsService<CO_PrefWebTransf>)(base.InnerInterface)).ObtenirContexte(idConcept, idMasque);
                    }
                    catch (System.Exception __ex)
                    {
                        if (base.OnExceptionCall(__ex, @__RetryCount))
                        {
                            @__RetryCount++;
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
                base.AfterCall(@"ObtenirContexte");
            }
        }
        /// <summary>
        /// Loads the list of preference entries for the category identified by the Guid.
        /// </summary>
        public virtual BusinessResult<List<PreferenceCompta<PrefWebTranfert>>> ChargerListePreferenceCompta(System.Guid idCategorie)
        {
            base.BeforeCall(@"ChargerListePreferenceCompta");
            try
            {
                int @__RetryCount = 0;
                while (true)
                {
                    try
                    {
                        // This is the one call that uses a different interface and type argument.
                        // It depends on the inner object also implementing
                        // IPreferenceComptaService<PrefWebTranfert>.
                        return ((IPreferenceComptaService<PrefWebTranfert>)(base.InnerInterface)).ChargerListePreferenceCompta(idCategorie);
                    }
                    catch (System.Exception __ex)
                    {
                        // The same retry rule applies here as in the transfer preference methods.
                        // The name passed to the hooks is this method's own.
                        if (base.OnExceptionCall(__ex, @__RetryCount))
                        {
                            @__RetryCount++;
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
                base.AfterCall(@"ChargerListePreferenceCompta");
            }
        }
    }
}
