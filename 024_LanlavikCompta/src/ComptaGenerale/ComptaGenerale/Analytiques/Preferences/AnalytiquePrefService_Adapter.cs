/*
 * Forwards each call on an analytic-preference service interface to the inner implementation held
 * by the base stub, wrapping every call in the same pattern. Each method calls BeforeCall once
 * with its own name, then loops invoking the matching InnerInterface member. When that call
 * throws, OnExceptionCall receives the exception and a zero-based attempt counter and decides
 * whether to try again or let the exception propagate. AfterCall runs once in a finally block
 * whatever the outcome. Overloads pass the same name to both hooks, so the hooks cannot tell
 * overloads apart.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences {
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Implements the dynamic WCF-facing interface by delegating to the IAnalytiquePrefService
    /// instance the base class exposes as InnerInterface, and keeps no state of its own.
    /// </summary>
    public class AnalytiquePrefService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IAnalytiquePrefService>, IAnalytiquePrefServiceDynamic_ForWCF {
        
        /// <summary>
        /// BeforeCall comes before the try block, so if it throws, neither the inner call nor
        /// AfterCall runs.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefAnalytique>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept) {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            try {
                // i counts failed attempts: the first failure is reported as 0, the second as 1,
                // and so on. It only grows when continue sends the loop round again.
                int i = 0;
                // The loop has no exit of its own. It ends only when the inner call returns or
                // OnExceptionCall returns false, so the retry limit is decided entirely by
                // OnExceptionCall. Example: the first call throws and OnExceptionCall(ex, 0)
                // returns true. The second call throws and OnExceptionCall(ex, 1) returns false.
                // That second exception is rethrown, and AfterCall runs once.
                for (; ; i = (i + 1)) {
                    try {
                        return base.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            continue;
                        }
                        // A bare throw rethrows the caught exception with its original stack trace
                        // instead of wrapping it.
                        throw;
                    }
                }
            }
            finally {
                // Runs once per public call, after the final attempt, whether that attempt
                // returned or threw. It is never called between retries.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Uses the same retry pattern as the two-argument overload. idMasque is nullable and is
        /// passed on unchanged, including null.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefAnalytique>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque) {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // The same contexte, idConcept and idMasque values are sent again on every
                        // retry.
                        return base.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            continue;
                        }
                        // Reached only when OnExceptionCall declines a retry, so the caller sees
                        // the exception from the last attempt.
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Reports the same hook name as the other three ChargerSynthesePreferenceValeur overloads.
        /// The inner overload that gets called depends on which arguments are supplied.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefAnalytique> ChargerSynthesePreferenceValeur(System.Guid idConcept) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        return base.InnerInterface.ChargerSynthesePreferenceValeur(idConcept);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Passes idMasque without a contexte, matching the inner two-argument overload.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefAnalytique> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        return base.InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Passes a contexte without idMasque. Its hook calls carry the same name as the overloads
        /// without a contexte.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefAnalytique> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        return base.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// The fullest ChargerSynthesePreferenceValeur overload. Its result type, BusinessResult of
        /// CO_PrefAnalytique, is shared by all four overloads.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefAnalytique> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        return base.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Save operation wrapped in the same retry loop. A retry resends the same entite
        /// reference, so whether a save may be repeated after a failure is left entirely to
        /// OnExceptionCall.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, CO_PrefAnalytique entite) {
            this.BeforeCall("EnregistrerPreferenceValeur");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        return base.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            continue;
                        }
                        // Once OnExceptionCall returns false, the failure reaches the caller as an
                        // exception rather than as a BusinessResult.
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Takes idMasque before entite, in the same argument order as the inner call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, CO_PrefAnalytique entite) {
            this.BeforeCall("EnregistrerPreferenceValeur");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        // Returns the inner BusinessResult unchanged. This adapter does not
                        // inspect or alter it.
                        return base.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Loads the list of accounting preferences, typed by TypePrefAnalytique, for idCategorie,
        /// wrapped in a BusinessResult. Retry and hook behaviour match the other members.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.TypePrefAnalytique>>> ChargerListePreferenceCompta(System.Guid idCategorie) {
            this.BeforeCall("ChargerListePreferenceCompta");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        return base.InnerInterface.ChargerListePreferenceCompta(idCategorie);
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, i)) {
                            continue;
                        }
                        // As in every member, an exception thrown inside OnExceptionCall itself
                        // would escape the catch block without a retry.
                        throw;
                    }
                }
            }
            finally {
                // Balances the BeforeCall made at the start of this method. It runs whether the
                // result returned or an exception propagated.
                this.AfterCall("ChargerListePreferenceCompta");
            }
        }
    }
}
