/*
 * Forwards each preference call for fixed-asset settings to the inner service held by the base
 * stub, and wraps every call in the same retry pattern. Each public method reports its name to
 * BeforeCall and then calls the matching InnerInterface member in a loop. The loop runs until that
 * call returns a result or OnExceptionCall declines a retry, and the method then reports the same
 * name to AfterCall. The retry count is a local of each call, and the decision to retry rests
 * wholly with OnExceptionCall. Arguments and results pass through without being inspected.
 */
namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.Preferences {
    using System;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Preferences;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    
    
    /// <summary>
    /// Implements the dynamic WCF contract by delegating to the IPrefImmobilisationsService reached
    /// through the base stub's InnerInterface; every method is virtual, so a subclass can override
    /// one operation and keep the others.
    /// </summary>
    public class PrefImmobilisationsService_Adapter : StandardServiceStubBase<IPrefImmobilisationsService>, IPrefImmobilisationsServiceDynamic_ForWCF {
        
        /// <summary>
        /// Loads the preference aggregate for a context and concept. Trace: if the inner call
        /// throws twice and OnExceptionCall answers true for repeat 0 and then repeat 1, the third
        /// attempt runs with repeat at 2. On success its result is returned, and BeforeCall and
        /// AfterCall have each run exactly once.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<AggregatPreferenceValeur<CO_PrefImmobilisations>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept) {
            // The hook name is the bare method name, so both ChargerAggregatPreferenceValeur
            // overloads look identical to BeforeCall and AfterCall.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            // Counts the failed attempts of this call so far: it is 0 when the first exception
            // reaches OnExceptionCall.
            int repeat = 0;
            try {
                // The loop has no exit condition of its own; it ends only through the return
                // inside it or the rethrow in the catch.
                for (
                ; (true); 
                ) {
                    try {
                        return this.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept);
                    }
                    catch (System.Exception originalException) {
                        // OnExceptionCall gets the exception and the current attempt count; true
                        // bumps the count and loops back to the inner call, false leads to the
                        // rethrow.
                        if (this.OnExceptionCall(originalException, repeat)) {
                            repeat = (repeat + 1);
                        }
                        else {
                            // A bare throw rethrows the same exception object with its stack
                            // trace, so the caller sees the inner service's failure and not a new
                            // exception raised here.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once per public call, whether it ends in a successful return or a final
                // rethrow, and not once per retry.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Same as the two-argument overload, but forwards idMasque as given, null included, to the
        /// inner service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<AggregatPreferenceValeur<CO_PrefImmobilisations>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque) {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            int repeat = 0;
            try {
                for (
                ; (true); 
                ) {
                    try {
                        return this.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (System.Exception originalException) {
                        if (this.OnExceptionCall(originalException, repeat)) {
                            repeat = (repeat + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Loads the synthesized preference value from the concept identifier alone; the retry and
        /// hook handling match the aggregate loaders above.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefImmobilisations> ChargerSynthesePreferenceValeur(System.Guid idConcept) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int repeat = 0;
            try {
                for (
                ; (true); 
                ) {
                    try {
                        return this.InnerInterface.ChargerSynthesePreferenceValeur(idConcept);
                    }
                    catch (System.Exception originalException) {
                        if (this.OnExceptionCall(originalException, repeat)) {
                            repeat = (repeat + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Adds idMasque to the concept-only lookup; a null value is forwarded unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefImmobilisations> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int repeat = 0;
            try {
                for (
                ; (true); 
                ) {
                    try {
                        return this.InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque);
                    }
                    catch (System.Exception originalException) {
                        if (this.OnExceptionCall(originalException, repeat)) {
                            repeat = (repeat + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Context-aware synthesis lookup; like every overload of this name it reports
        /// "ChargerSynthesePreferenceValeur" to the hooks, so the four variants cannot be told
        /// apart there.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefImmobilisations> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int repeat = 0;
            try {
                for (
                ; (true); 
                ) {
                    try {
                        return this.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept);
                    }
                    catch (System.Exception originalException) {
                        if (this.OnExceptionCall(originalException, repeat)) {
                            repeat = (repeat + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Widest synthesis overload, forwarding context, concept and idMasque positionally to the
        /// matching inner member.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefImmobilisations> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int repeat = 0;
            try {
                for (
                ; (true); 
                ) {
                    try {
                        return this.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (System.Exception originalException) {
                        if (this.OnExceptionCall(originalException, repeat)) {
                            repeat = (repeat + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Saves the given entity for a context and concept and returns a non-generic
        /// BusinessResult. A retry repeats the whole save with the same entite reference. So if the
        /// inner service stored the value before throwing and OnExceptionCall allows a retry, the
        /// save is sent again.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, CO_PrefImmobilisations entite) {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int repeat = 0;
            try {
                for (
                ; (true); 
                ) {
                    try {
                        return this.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite);
                    }
                    catch (System.Exception originalException) {
                        if (this.OnExceptionCall(originalException, repeat)) {
                            repeat = (repeat + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Forwards idMasque between idConcept and entite, as the inner member takes them; the same
        /// entite reference is reused on every retry.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, CO_PrefImmobilisations entite) {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int repeat = 0;
            try {
                for (
                ; (true); 
                ) {
                    try {
                        return this.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                    }
                    catch (System.Exception originalException) {
                        if (this.OnExceptionCall(originalException, repeat)) {
                            repeat = (repeat + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Lists the accounting preferences for a category, typed by
        /// TypeParametrageImmobilisations; the inner service's result object is returned without
        /// being examined.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Enumerations.TypeParametrageImmobilisations>>> ChargerListePreferenceCompta(System.Guid idCategorie) {
            this.BeforeCall("ChargerListePreferenceCompta");
            int repeat = 0;
            try {
                for (
                ; (true); 
                ) {
                    try {
                        return this.InnerInterface.ChargerListePreferenceCompta(idCategorie);
                    }
                    catch (System.Exception originalException) {
                        if (this.OnExceptionCall(originalException, repeat)) {
                            repeat = (repeat + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // As in every method here, the hook name is a string literal, so renaming the
                // method leaves the reported name unchanged.
                this.AfterCall("ChargerListePreferenceCompta");
            }
        }
    }
}
