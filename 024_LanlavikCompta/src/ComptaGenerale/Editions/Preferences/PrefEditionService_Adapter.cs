/*
 * Forwards edition preference value calls and accounting preference list calls to the inner
 * service held by the base stub, wrapping each call in the same bracket. Each method calls
 * BeforeCall with its own name, invokes the matching operation on InnerInterface cast to one of
 * two preference service interfaces, and returns the result unchanged. When an attempt throws, the
 * exception goes to OnExceptionCall with the number of earlier failures. True makes the loop call
 * the inner service again, and false rethrows the original exception. AfterCall with the same name
 * runs in a finally block, so it fires once per public call, however many attempts were made and
 * whether a result or an exception leaves the method.
 */
namespace Lanlavik.Compta.ComptaGenerale.Editions.Preferences {
    /// <summary>
    /// Every member is virtual, so a subclass can override a single operation. Because all nine
    /// methods repeat the same bracket, a change to the call or retry pattern has to be made in
    /// each of them.
    /// </summary>
    public class PrefEditionService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IPrefEditionService>, IPrefEditionServiceDynamic_ForWCF {
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefDomaineEdition>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept) {
            // BeforeCall sits outside the try, so if it throws, AfterCall is not called and the
            // inner service is never reached.
            base.BeforeCall("ChargerAggregatPreferenceValeur");
            // Holds the number of failed attempts before the current one, so the first attempt
            // runs with 0 and OnExceptionCall first sees 0.
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefDomaineEdition>> returnValue;
            try {
                // The loop ends only through the return or the rethrow. Nothing here caps the
                // number of attempts, so any limit depends on OnExceptionCall eventually returning
                // false.
                while (true) {
                    try {
                        // The cast is inside the inner try. If InnerInterface does not implement
                        // this interface, the InvalidCastException goes to OnExceptionCall like
                        // any other failure of the call. The same arguments are passed on every
                        // attempt.
                        returnValue = ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences.IPreferenceValeurTransfertsService<CO_PrefDomaineEdition>)(base.InnerInterface)).ChargerAggregatPreferenceValeur(contexte, idConcept);
                        return returnValue;
                    }
                    catch (System.Exception ex) {
                        // Example: the first attempt fails and OnExceptionCall(ex, 0) returns
                        // true, so retryCount becomes 1. The second attempt fails and
                        // OnExceptionCall(ex, 1) returns true, so retryCount becomes 2. The third
                        // attempt succeeds and returns. BeforeCall and AfterCall each ran once.
                        if ((base.OnExceptionCall(ex, retryCount) == true)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, so the caller sees the inner service's failure rather than a
                            // wrapper.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs after the return or the rethrow, never between attempts, so AfterCall marks
                // the end of the whole public call and not of one try.
                base.AfterCall("ChargerAggregatPreferenceValeur");;
            }
        }
        
        /// <summary>
        /// Adds a nullable idMasque that is passed through as given, null included. The overload
        /// maps to the inner three-argument operation instead of delegating to the two-argument one
        /// here, so each overload keeps its own retry loop.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefDomaineEdition>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept, System.Nullable<int> idMasque) {
            base.BeforeCall("ChargerAggregatPreferenceValeur");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefDomaineEdition>> returnValue;
            try {
                while (true) {
                    try {
                        returnValue = ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences.IPreferenceValeurTransfertsService<CO_PrefDomaineEdition>)(base.InnerInterface)).ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                        return returnValue;
                    }
                    catch (System.Exception ex) {
                        // Only a true result continues the loop. Any other outcome, including an
                        // exception thrown by OnExceptionCall itself, leaves the method and still
                        // runs the finally block.
                        if ((base.OnExceptionCall(ex, retryCount) == true)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerAggregatPreferenceValeur");;
            }
        }
        
        /// <summary>
        /// One of four ChargerSynthesePreferenceValeur overloads, which differ only in whether
        /// contexte and idMasque are supplied. Each maps to the inner overload with the same
        /// parameter list. All four report the same name to BeforeCall and AfterCall, so those
        /// hooks cannot tell the overloads apart.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefDomaineEdition> ChargerSynthesePreferenceValeur(string idConcept) {
            base.BeforeCall("ChargerSynthesePreferenceValeur");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<CO_PrefDomaineEdition> returnValue;
            try {
                while (true) {
                    try {
                        returnValue = ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences.IPreferenceValeurTransfertsService<CO_PrefDomaineEdition>)(base.InnerInterface)).ChargerSynthesePreferenceValeur(idConcept);
                        return returnValue;
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, retryCount) == true)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerSynthesePreferenceValeur");;
            }
        }
        
        /// <summary>
        /// Passes idMasque untouched, so null reaches the inner service as null rather than being
        /// replaced by a default.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefDomaineEdition> ChargerSynthesePreferenceValeur(string idConcept, System.Nullable<int> idMasque) {
            base.BeforeCall("ChargerSynthesePreferenceValeur");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<CO_PrefDomaineEdition> returnValue;
            try {
                while (true) {
                    try {
                        returnValue = ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences.IPreferenceValeurTransfertsService<CO_PrefDomaineEdition>)(base.InnerInterface)).ChargerSynthesePreferenceValeur(idConcept, idMasque);
                        return returnValue;
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, retryCount) == true)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerSynthesePreferenceValeur");;
            }
        }
        
        /// <summary>
        /// Takes a contexte but no idMasque and calls the matching inner overload, not the
        /// three-argument one with a null idMasque.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefDomaineEdition> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept) {
            base.BeforeCall("ChargerSynthesePreferenceValeur");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<CO_PrefDomaineEdition> returnValue;
            try {
                while (true) {
                    try {
                        returnValue = ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences.IPreferenceValeurTransfertsService<CO_PrefDomaineEdition>)(base.InnerInterface)).ChargerSynthesePreferenceValeur(contexte, idConcept);
                        return returnValue;
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, retryCount) == true)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerSynthesePreferenceValeur");;
            }
        }
        
        /// <summary>
        /// Takes the full parameter set. The retry bracket is identical to the shorter overloads.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefDomaineEdition> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept, System.Nullable<int> idMasque) {
            base.BeforeCall("ChargerSynthesePreferenceValeur");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<CO_PrefDomaineEdition> returnValue;
            try {
                while (true) {
                    try {
                        returnValue = ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences.IPreferenceValeurTransfertsService<CO_PrefDomaineEdition>)(base.InnerInterface)).ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                        return returnValue;
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, retryCount) == true)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ChargerSynthesePreferenceValeur");;
            }
        }
        
        /// <summary>
        /// Returns the non-generic BusinessResult. The same entite reference is sent again on every
        /// retried attempt, so any change the inner service makes to it on a failed attempt is
        /// visible to the next one.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept, CO_PrefDomaineEdition entite) {
            base.BeforeCall("EnregistrerPreferenceValeur");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult returnValue;
            try {
                while (true) {
                    try {
                        returnValue = ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences.IPreferenceValeurTransfertsService<CO_PrefDomaineEdition>)(base.InnerInterface)).EnregistrerPreferenceValeur(contexte, idConcept, entite);
                        return returnValue;
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, retryCount) == true)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("EnregistrerPreferenceValeur");;
            }
        }
        
        /// <summary>
        /// idMasque comes before entite here, unlike the overload above. The arguments are
        /// forwarded in the same order to the inner four-argument operation.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept, System.Nullable<int> idMasque, CO_PrefDomaineEdition entite) {
            base.BeforeCall("EnregistrerPreferenceValeur");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult returnValue;
            try {
                while (true) {
                    try {
                        returnValue = ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences.IPreferenceValeurTransfertsService<CO_PrefDomaineEdition>)(base.InnerInterface)).EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                        return returnValue;
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, retryCount) == true)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("EnregistrerPreferenceValeur");;
            }
        }
        
        /// <summary>
        /// Unlike the other methods, this returns a ContextePreference directly rather than a
        /// BusinessResult. Failures reach the caller only through the rethrown exception.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference ObtenirContexte(string idConcept, System.Nullable<int> idMasque) {
            base.BeforeCall("ObtenirContexte");
            int retryCount = 0;
            Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference returnValue;
            try {
                while (true) {
                    try {
                        returnValue = ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences.IPreferenceValeurTransfertsService<CO_PrefDomaineEdition>)(base.InnerInterface)).ObtenirContexte(idConcept, idMasque);
                        return returnValue;
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, retryCount) == true)) {
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                base.AfterCall("ObtenirContexte");;
            }
        }
        
        /// <summary>
        /// Casts to a second interface, IPreferenceComptaService of TypeParametrageEdition.
        /// InnerInterface must implement both interfaces for every method on this adapter to reach
        /// the inner service. idCategorie is passed on unchanged, Guid.Empty included.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.Editions.Preference.TypeParametrageEdition>>> ChargerListePreferenceCompta(System.Guid idCategorie) {
            base.BeforeCall("ChargerListePreferenceCompta");
            int retryCount = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.Editions.Preference.TypeParametrageEdition>>> returnValue;
            try {
                while (true) {
                    try {
                        returnValue = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceComptaService<Lanlavik.Compta.ComptaGenerale.Editions.Preference.TypeParametrageEdition>)(base.InnerInterface)).ChargerListePreferenceCompta(idCategorie);
                        return returnValue;
                    }
                    catch (System.Exception ex) {
                        if ((base.OnExceptionCall(ex, retryCount) == true)) {
                            // Incremented only after OnExceptionCall has seen the old value, so
                            // the count it receives always equals the number of failures before
                            // the current one.
                            retryCount = (retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // The finally block runs exactly once per public call, as in the other methods, no
                // matter how many attempts were made.
                base.AfterCall("ChargerListePreferenceCompta");;
            }
        }
    }
}
