/*
 * Forwards calls on the general-preferences service through one channel and returns the result the
 * channel gives back. Each method follows the same path: it calls BeforeCall with a label, wraps
 * each argument in a SingleChannelCallParameter, and passes them with an operation name to
 * CallMethod. It casts the returned object to the expected BusinessResult type. When an attempt
 * throws, OnExceptionCall decides whether to try again. AfterCall runs with the same label whether
 * the call succeeds or fails. Apart from what the base class holds, the methods share only the
 * local retry counter of each call.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences {
    public class IPrefGeneraleService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IPrefGeneraleService, Lanlavik.ServiceModel.IServiceBase, Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<CO_PrefGenerale>, Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceComptaService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations.TypeParametragePrefGenerale> {
        /// <summary>
        /// Passes the caller, service provider and client context straight to the base class, which
        /// does all the channel calls. The constructor adds nothing to them.
        /// </summary>
        public IPrefGeneraleService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext) {
        }
        
        /// <summary>
        /// Asks the channel whether the dossier identified by dossierId is used with Bramerio, and
        /// returns that flag inside a BusinessResult. The dossierId value is sent as given, with no
        /// check here for Guid.Empty.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ObtenirDossierUtiliseBramerio(System.Guid dossierId) {
            // BeforeCall runs once per public call, before the first attempt, so a retried call
            // does not repeat it. AfterCall in the finally block is paired with it and gets the
            // same label.
            this.BeforeCall("ObtenirDossierUtiliseBramerio");
            // Counts the retries made so far and is passed to OnExceptionCall. On the first
            // failure it is 0. If OnExceptionCall returns true it becomes 1 and the next failure
            // reports 1, and so on.
            int numTries = 0;
            Lanlavik.Data.BusinessResult<bool> retVal;
            try {
                // The loop has no bound of its own. It ends only through break after a successful
                // CallMethod and cast, or through the rethrow when OnExceptionCall returns false.
                // How many attempts are made is therefore decided entirely by OnExceptionCall.
                for (;;) {
                    try {
                        // The parameter is built inside the inner try, so each attempt wraps the
                        // argument again. The type is given explicitly instead of being read from
                        // the value.
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                dossierId, typeof(System.Guid),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast sits inside the inner try, so a result of the wrong type throws
                        // InvalidCastException. That exception goes to OnExceptionCall like a
                        // channel failure and can be retried. The operation name string and the
                        // interface type decide what CallMethod runs.
                        retVal = ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IPrefGeneraleService), "ObtenirDossierUtiliseBramerio", dossierIdParam)));
                        // The break is reached only after retVal has been assigned, which is why
                        // retVal is definitely assigned at the return.
                        break;
                    }
                    catch (System.Exception exception) {
                        // A true result means the attempt should be repeated. The counter is
                        // incremented and the loop builds the parameters and calls again. Example:
                        // the first failure calls OnExceptionCall(exception, 0). If that returns
                        // true, numTries becomes 1 and the next failure calls
                        // OnExceptionCall(exception, 1).
                        if (this.OnExceptionCall(exception, numTries)) {
                            numTries = (numTries + 1);
                        }
                        else {
                            // The bare throw rethrows the caught exception with its original stack
                            // trace. It leaves the loop, but the finally block still runs
                            // AfterCall.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs on success and on a rethrown exception alike, so every BeforeCall made by
                // this method is matched by exactly one AfterCall.
                this.AfterCall("ObtenirDossierUtiliseBramerio");
            }
            // Returns the cast result as is. Any success or error status travels inside the
            // BusinessResult, not as an exception.
            return retVal;
        }
        
        /// <summary>
        /// Gestion Préférence Aggregat Valeur - Charger l'aggregat d'une valeur de préférence en contexte
        /// Toutes les couches de la synthèse seront aggrégées à partir des différentes couches de ce contexte
        /// </summary>
        /// <param name="contexte">Le contexte </param>
        /// <param name="idConcept">L'id du concept</param>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefGenerale>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept) {
            // Loads the preference-value aggregate for a concept within a context. The label given
            // to BeforeCall and AfterCall is the public method name. The operation sent to
            // CallMethod is ChargerAggregatPreferenceValeurContexte, which tells this overload
            // apart from the one that takes a mask.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            int numTries = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefGenerale>> retVal;
            try {
                for (;;) {
                    try {
                        // The declared type ContextePreference is passed separately, so the
                        // parameter still carries a type even when contexte is null.
                        Lanlavik.ServiceModel.SingleChannelCallParameter contexteParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idConceptParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                idConcept, typeof(System.Guid),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The operation name string, not the argument list, picks the target.
                        // Renaming it here changes which operation CallMethod looks up on
                        // IPrefGeneraleService, while the public signature stays the same.
                        retVal = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefGenerale>>)(this.CallMethod(typeof(IPrefGeneraleService), "ChargerAggregatPreferenceValeurContexte", contexteParam, idConceptParam)));
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, numTries)) {
                            numTries = (numTries + 1);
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
            return retVal;
        }
        
        /// <summary>
        /// Gestion Préférence Aggregat Valeur - Charger l'aggregat d'une valeur de préférence en contexte
        /// Toutes les couches du masque de la synthèse seront aggrégées à partir des différentes couches de ce contexte
        /// </summary>
        /// <param name="contexte">Le contexte </param>
        /// <param name="idConcept">L'id du concept</param>
        /// <param name="idMasque">L'id du masque</param>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefGenerale>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque) {
            // Same label as the two-argument overload, so BeforeCall and AfterCall cannot tell
            // these overloads apart. Only the operation name in CallMethod differs.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            int numTries = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefGenerale>> retVal;
            try {
                for (;;) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter contexteParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idConceptParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                idConcept, typeof(System.Guid),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // idMasque may be null. A null Nullable<int> boxes to null, so the type
                        // typeof(Nullable<int>) is the only type information this parameter
                        // carries in that case.
                        Lanlavik.ServiceModel.SingleChannelCallParameter idMasqueParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                idMasque, typeof(System.Nullable<int>),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // ChargerAggregatPreferenceValeurContexteMasque receives three parameters
                        // in the order contexte, idConcept, idMasque. Changing that order changes
                        // which value lands in which position of the call.
                        retVal = ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefGenerale>>)(this.CallMethod(typeof(IPrefGeneraleService), "ChargerAggregatPreferenceValeurContexteMasque", contexteParam, idConceptParam, idMasqueParam)));
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, numTries)) {
                            numTries = (numTries + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // The label is the shared overload name, matching the BeforeCall above rather than
                // the operation name that was sent.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
            return retVal;
        }
        
        /// <summary>
        /// Gestion Préférence Synthèse Valeur - Charger une valeur de préférence de synthèse
        /// </summary>
        /// <param name="idConcept">L'id du concept</param>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefGenerale> ChargerSynthesePreferenceValeur(System.Guid idConcept) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int numTries = 0;
            Lanlavik.Data.BusinessResult<CO_PrefGenerale> retVal;
            try {
                for (;;) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter idConceptParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                idConcept, typeof(System.Guid),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The result is typed BusinessResult<CO_PrefGenerale>, a single value,
                        // unlike the aggregate overloads, which return an AggregatPreferenceValeur
                        // wrapper.
                        retVal = ((Lanlavik.Data.BusinessResult<CO_PrefGenerale>)(this.CallMethod(typeof(IPrefGeneraleService), "ChargerSynthesePreferenceValeur", idConceptParam)));
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, numTries)) {
                            numTries = (numTries + 1);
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
            return retVal;
        }
        
        /// <summary>
        /// Gestion Préférence Synthèse Valeur - Charger une valeur de préférence de synthèse
        /// </summary>
        /// <param name="idConcept">L'id du concept</param>
        /// <param name="idMasque">L'id du masque</param>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefGenerale> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque) {
            // This overload adds a mask to the plain synthesis load and keeps the same BeforeCall
            // and AfterCall label as the other synthesis overloads.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int numTries = 0;
            Lanlavik.Data.BusinessResult<CO_PrefGenerale> retVal;
            try {
                for (;;) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter idConceptParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                idConcept, typeof(System.Guid),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idMasqueParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                idMasque, typeof(System.Nullable<int>),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The Masque suffix in the operation name separates this call from the
                        // plain synthesis load. The idConcept and idMasque parameters are sent in
                        // that order.
                        retVal = ((Lanlavik.Data.BusinessResult<CO_PrefGenerale>)(this.CallMethod(typeof(IPrefGeneraleService), "ChargerSynthesePreferenceValeurMasque", idConceptParam, idMasqueParam)));
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, numTries)) {
                            numTries = (numTries + 1);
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
            return retVal;
        }
        
        /// <summary>
        /// Gestion Préférence Synthèse Valeur - Charger une valeur de préférence de synthèse en contexte
        /// La couche de la synthèse sera aggrégées à partir des différentes couches de ce contexte
        /// </summary>
        /// <param name="contexte">Le contexte </param>
        /// <param name="idConcept">L'id du concept</param>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefGenerale> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept) {
            // This context-based synthesis overload goes through the same retry loop and label as
            // the others. Only the parameters and the operation name differ.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int numTries = 0;
            Lanlavik.Data.BusinessResult<CO_PrefGenerale> retVal;
            try {
                for (;;) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter contexteParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idConceptParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                idConcept, typeof(System.Guid),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // ChargerSynthesePreferenceValeurContexte gets contexte first and
                        // idConcept second, the same order as in the context-based aggregate call.
                        retVal = ((Lanlavik.Data.BusinessResult<CO_PrefGenerale>)(this.CallMethod(typeof(IPrefGeneraleService), "ChargerSynthesePreferenceValeurContexte", contexteParam, idConceptParam)));
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, numTries)) {
                            numTries = (numTries + 1);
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
            return retVal;
        }
        
        /// <summary>
        /// Gestion Préférence Synthèse Valeur - Charger une valeur de préférence de synthèse en contexte
        /// Toutes les couches du masque de la synthèse seront aggrégées à partir des différentes couches de ce contexte
        /// </summary>
        /// <param name="contexte">Le contexte </param>
        /// <param name="idConcept">L'id du concept</param>
        /// <param name="idMasque">L'id du masque</param>
        public virtual Lanlavik.Data.BusinessResult<CO_PrefGenerale> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque) {
            // The most specific synthesis overload, with context, concept and mask. A null
            // idMasque is still sent as a parameter, not left out.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int numTries = 0;
            Lanlavik.Data.BusinessResult<CO_PrefGenerale> retVal;
            try {
                for (;;) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter contexteParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idConceptParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                idConcept, typeof(System.Guid),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idMasqueParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                idMasque, typeof(System.Nullable<int>),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The operation name combines the Contexte and Masque suffixes. The
                        // parameters follow the order of the public signature.
                        retVal = ((Lanlavik.Data.BusinessResult<CO_PrefGenerale>)(this.CallMethod(typeof(IPrefGeneraleService), "ChargerSynthesePreferenceValeurContexteMasque", contexteParam, idConceptParam, idMasqueParam)));
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, numTries)) {
                            numTries = (numTries + 1);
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
            return retVal;
        }
        
        /// <summary>
        /// Gestion Préférence Synthèse Valeur - Enregistrer une valeur de préférence en contexte
        /// </summary>
        /// <param name="contexte">Le contexte </param>
        /// <param name="idConcept">L'id du concept</param>
        /// <param name="entite">L'entité à enregistrer</param>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, CO_PrefGenerale entite) {
            // Saves a preference value for a concept within a context. The result is the
            // non-generic BusinessResult, so only the outcome comes back and no value is returned.
            this.BeforeCall("EnregistrerPreferenceValeur");
            int numTries = 0;
            Lanlavik.Data.BusinessResult retVal;
            try {
                for (;;) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter contexteParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idConceptParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                idConcept, typeof(System.Guid),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The entity is wrapped again on each attempt from the same reference. If
                        // it is changed between attempts, a retry sends its current state.
                        Lanlavik.ServiceModel.SingleChannelCallParameter entiteParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                entite, typeof(CO_PrefGenerale),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The operation name matches the public method name here. The mask-taking
                        // overload below uses EnregistrerPreferenceValeurMasque instead.
                        retVal = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IPrefGeneraleService), "EnregistrerPreferenceValeur", contexteParam, idConceptParam, entiteParam)));
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, numTries)) {
                            numTries = (numTries + 1);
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
            return retVal;
        }
        
        /// <summary>
        /// Gestion Préférence Synthèse Valeur - Enregistrer une valeur de préférence en contexte
        /// Toutes les couches du masque de la synthèse seront aggrégées à partir des différentes couches de ce contexte
        /// </summary>
        /// <param name="contexte">Le contexte </param>
        /// <param name="idConcept">L'id du concept</param>
        /// <param name="idMasque">L'id du masque</param>
        /// <param name="entite">L'entité à enregistrer</param>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, CO_PrefGenerale entite) {
            // Saves a value for a concept, context and mask. It shares the BeforeCall and
            // AfterCall label with the overload that takes no mask.
            this.BeforeCall("EnregistrerPreferenceValeur");
            int numTries = 0;
            Lanlavik.Data.BusinessResult retVal;
            try {
                for (;;) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter contexteParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idConceptParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                idConcept, typeof(System.Guid),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idMasqueParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                idMasque, typeof(System.Nullable<int>),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter entiteParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                entite, typeof(CO_PrefGenerale),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // A retry repeats the whole save with the same four parameters. Whether a
                        // repeated save is acceptable is up to OnExceptionCall, which decides
                        // whether it happens.
                        retVal = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IPrefGeneraleService), "EnregistrerPreferenceValeurMasque", contexteParam, idConceptParam, idMasqueParam, entiteParam)));
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, numTries)) {
                            numTries = (numTries + 1);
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
            return retVal;
        }
        
        /// <summary>
        /// Loads the list of compta preferences for a category and returns it as a List of
        /// PreferenceCompta typed by TypeParametragePrefGenerale. It follows the same retry and
        /// hook pattern as the other methods.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations.TypeParametragePrefGenerale>>> ChargerListePreferenceCompta(System.Guid idCategorie) {
            this.BeforeCall("ChargerListePreferenceCompta");
            int numTries = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations.TypeParametragePrefGenerale>>> retVal;
            try {
                for (;;) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter idCategorieParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(
                                idCategorie, typeof(System.Guid),
                                Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The cast to the full generic list type has to match the object
                        // CallMethod returns exactly. A different list element type fails the cast
                        // and goes through OnExceptionCall.
                        retVal = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations.TypeParametragePrefGenerale>>>)(this.CallMethod(typeof(IPrefGeneraleService), "ChargerListePreferenceCompta", idCategorieParam)));
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, numTries)) {
                            numTries = (numTries + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListePreferenceCompta");
            }
            // The list is returned inside the BusinessResult as received. Nothing here checks it
            // for null or empty contents.
            return retVal;
        }
    }
}
