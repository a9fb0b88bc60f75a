/*
 * Forwards each preference operation to an inner service interface, wrapping every call in the
 * same sequence. That sequence is a BeforeCall hook with the operation name, the forwarded call, a
 * retry decision on failure, and an AfterCall hook in a finally block. InnerInterface and the
 * three hooks all come from StandardServiceStubBase; this class only supplies the per-method
 * wrappers required by the ForWCF interface. Each method keeps a local attempt counter starting at
 * zero that is passed to OnExceptionCall; when that returns true the identical call is repeated,
 * otherwise the caught exception is rethrown. BeforeCall runs once per method call rather than
 * once per attempt, and AfterCall runs once whether the call returns or throws.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Preferences {
    
    
    /// <summary>
    /// Callers holding IApplicationParametreePrefServiceDynamic_ForWCF reach the inner
    /// IApplicationParametreePrefService through these methods; every method here is virtual, so a
    /// subclass can replace one wrapper without changing the others.
    /// </summary>
    public class ApplicationParametreePrefService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IApplicationParametreePrefService>, IApplicationParametreePrefServiceDynamic_ForWCF {

        /// <summary>
        /// Forwards to the inner two-argument overload. The same try/finally and retry loop appears
        /// in every method below, so a change to the retry or hook behaviour has to be repeated in
        /// each of them.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<global::Lanlavik.Compta.Common.Entities.Common.ApplicationParametree.Preferences.CO_PrefApplicationParametree>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept) {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            // Counts failed attempts for this call only: 0 on the first failure, 1 on the second,
            // and so on, so OnExceptionCall can base its decision on how many times the call has
            // already failed.
            int num = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<global::Lanlavik.Compta.Common.Entities.Common.ApplicationParametree.Preferences.CO_PrefApplicationParametree>> result;
            try {
                // The loop has no exit condition; it ends only through the break after a
                // successful call or through the rethrow, so it runs for as long as
                // OnExceptionCall keeps returning true.
                for (; ; ) {
                    try {
                        // InnerInterface is read again on every attempt, so a retry uses whatever
                        // instance the base class exposes at that moment. If it is null, the
                        // resulting exception goes through the same retry decision as any other
                        // failure.
                        result = base.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept);
                        break;
                    }
                    catch (global::System.Exception ex) {
                        // Example: the first attempt throws, so OnExceptionCall(ex, 0) runs; if it
                        // returns true, num becomes 1 and the call is repeated. If the second
                        // attempt throws and OnExceptionCall(ex, 1) returns false, that second
                        // exception propagates to the caller.
                        if (this.OnExceptionCall(ex, num)) {
                            num++;
                            continue;
                        }
                        // A bare throw rethrows the caught exception with its original stack
                        // trace; the caller sees the last failure, and earlier failures are not
                        // kept.
                        throw;
                    }
                }
            }
            finally {
                // Placed in finally so the AfterCall hook pairs with the earlier BeforeCall even
                // when the exception escapes; it runs after all retries, not after each attempt.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
            // result is reached only through the break, which follows a successful assignment, so
            // the compiler accepts it as definitely assigned here.
            return result;
        }
        
        /// <summary>
        /// Same as the two-argument overload but passes idMasque, which may be null, through
        /// unchanged; the hooks receive the same operation name, so they cannot tell the overloads
        /// apart.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<global::Lanlavik.Compta.Common.Entities.Common.ApplicationParametree.Preferences.CO_PrefApplicationParametree>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque) {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            int num = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<global::Lanlavik.Compta.Common.Entities.Common.ApplicationParametree.Preferences.CO_PrefApplicationParametree>> result;
            try {
                for (; ; ) {
                    try {
                        result = base.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                        break;
                    }
                    catch (global::System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
            return result;
        }
        
        /// <summary>
        /// Loads a single CO_PrefApplicationParametree value rather than an aggregate, keyed only
        /// by idConcept; the wrapper itself is unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.Common.Entities.Common.ApplicationParametree.Preferences.CO_PrefApplicationParametree> ChargerSynthesePreferenceValeur(System.Guid idConcept) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int num = 0;
            Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.Common.Entities.Common.ApplicationParametree.Preferences.CO_PrefApplicationParametree> result;
            try {
                for (; ; ) {
                    try {
                        result = base.InnerInterface.ChargerSynthesePreferenceValeur(idConcept);
                        break;
                    }
                    catch (global::System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
            return result;
        }
        
        /// <summary>
        /// Adds the nullable idMasque to the idConcept-only load and passes it to the matching
        /// inner overload as given.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.Common.Entities.Common.ApplicationParametree.Preferences.CO_PrefApplicationParametree> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int num = 0;
            Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.Common.Entities.Common.ApplicationParametree.Preferences.CO_PrefApplicationParametree> result;
            try {
                for (; ; ) {
                    try {
                        result = base.InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque);
                        break;
                    }
                    catch (global::System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
            return result;
        }
        
        /// <summary>
        /// Variant that also takes a contexte; all five ChargerSynthesePreferenceValeur overloads
        /// report the same name to BeforeCall and AfterCall.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.Common.Entities.Common.ApplicationParametree.Preferences.CO_PrefApplicationParametree> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int num = 0;
            Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.Common.Entities.Common.ApplicationParametree.Preferences.CO_PrefApplicationParametree> result;
            try {
                for (; ; ) {
                    try {
                        result = base.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept);
                        break;
                    }
                    catch (global::System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
            return result;
        }
        
        /// <summary>
        /// Passes contexte, idConcept and idMasque to the inner three-argument overload; the
        /// arguments are the same on every retry.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.Common.Entities.Common.ApplicationParametree.Preferences.CO_PrefApplicationParametree> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int num = 0;
            Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.Common.Entities.Common.ApplicationParametree.Preferences.CO_PrefApplicationParametree> result;
            try {
                for (; ; ) {
                    try {
                        result = base.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                        break;
                    }
                    catch (global::System.Exception ex) {
                        if (this.OnExceptionCall(ex, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
            return result;
        }
        
        /// <summary>
        /// Write operation returning a non-generic BusinessResult. Its retry path is identical to
        /// the loads above.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, global::Lanlavik.Compta.Common.Entities.Common.ApplicationParametree.Preferences.CO_PrefApplicationParametree entite) {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int num = 0;
            Lanlavik.Data.BusinessResult result;
            try {
                for (; ; ) {
                    try {
                        result = base.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite);
                        break;
                    }
                    catch (global::System.Exception ex) {
                        // The save is repeated with the same contexte, idConcept and entite
                        // whenever OnExceptionCall returns true; whether repeating a save is
                        // acceptable is decided entirely by that method, not here.
                        if (this.OnExceptionCall(ex, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
            return result;
        }
        
        /// <summary>
        /// Same save with a nullable idMasque placed before entite, matching the inner overload's
        /// parameter order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, global::Lanlavik.Compta.Common.Entities.Common.ApplicationParametree.Preferences.CO_PrefApplicationParametree entite) {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int num = 0;
            Lanlavik.Data.BusinessResult result;
            try {
                for (; ; ) {
                    try {
                        result = base.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                        break;
                    }
                    catch (global::System.Exception ex) {
                        // As with the other save, an approved retry sends the identical arguments
                        // again.
                        if (this.OnExceptionCall(ex, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
            return result;
        }
        
        /// <summary>
        /// Lists PreferenceCompta entries for one idCategorie; the returned List is whatever the
        /// inner call produced, handed back without inspection.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<global::Lanlavik.Compta.Common.ApplicationParametree.Preferences.TypeParametrageApplicationParametree>>> ChargerListePreferenceCompta(System.Guid idCategorie) {
            this.BeforeCall("ChargerListePreferenceCompta");
            int num = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<global::Lanlavik.Compta.Common.ApplicationParametree.Preferences.TypeParametrageApplicationParametree>>> result;
            try {
                for (; ; ) {
                    try {
                        result = base.InnerInterface.ChargerListePreferenceCompta(idCategorie);
                        break;
                    }
                    catch (global::System.Exception ex) {
                        // The counter is local to this call, so a list load that failed before
                        // does not affect the count passed to OnExceptionCall on a later call.
                        if (this.OnExceptionCall(ex, num)) {
                            num++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListePreferenceCompta");
            }
            return result;
        }
        
        /// <summary>
        /// Adds no setup of its own; only the implicit base constructor runs, so InnerInterface and
        /// the hooks depend entirely on StandardServiceStubBase.
        /// </summary>
        public ApplicationParametreePrefService_Adapter() {
        }
    }
}
