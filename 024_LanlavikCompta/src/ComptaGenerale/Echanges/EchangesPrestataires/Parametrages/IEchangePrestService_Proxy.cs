    /*
     * Turns each IEchangePrestService method into a single-channel call. Each argument is wrapped
     * in a SingleChannelCallParameter together with its declared type. The wrappers go to
     * CallMethod with the interface type and the method name as a string, and the untyped answer
     * is cast back to the declared result type. Every method follows the same order: BeforeCall
     * with the method name, a loop that repeats the call while OnExceptionCall returns true, and
     * AfterCall in a finally block. The constructor arguments are passed straight to
     * SingleChannelProxyBase; this class declares no fields.
     */
    using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages {

    /// <summary>
    /// Can stand wherever IEchangePrestService is expected. Every member is virtual, so a subclass
    /// can override one operation and keep the others.
    /// </summary>
    public class IEchangePrestService_Proxy :
        Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase,
        Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.IEchangePrestService {

        /// <summary>
        /// Does nothing beyond handing caller, serviceProvider and clientContext to the base
        /// constructor.
        /// </summary>
        public IEchangePrestService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) :
                base(caller, serviceProvider, clientContext) {
        }

        /// <summary>
        /// Forwards contexte and identifiantTraitement as positional parameters 0 and 1, in the
        /// method's own parameter order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ParametreRetourEchangePrest> EnvoyerEchangePrestataireFormatV13(ContexteSQLVersFichierFormatV13EchangePrest contexte, System.Guid identifiantTraitement) {
            // The hook name equals the method name, so BeforeCall and AfterCall receive a matching
            // pair for this operation.
            this.BeforeCall("EnvoyerEchangePrestataireFormatV13");
            int _repondCounter_;
            try {
                // Resets once per public call. The counter is a local variable, so the count given
                // to OnExceptionCall restarts for each invocation and is never shared between
                // methods or calls.
                _repondCounter_ = 0;
                // The loop has no limit of its own. It ends only by returning a result, or by the
                // rethrow below once OnExceptionCall returns false.
                while (true) {
                    try {
                        // The wrappers are created inside the try, so they are rebuilt on every
                        // attempt around the same argument values.
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(ContexteSQLVersFichierFormatV13EchangePrest));
                        // The Guid is wrapped with typeof(System.Guid), so the declared type
                        // travels next to the value. An empty Guid is sent as is, because nothing
                        // here checks it.
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(identifiantTraitement, typeof(System.Guid));
                        // CallMethod returns an object. The cast is inside the try, so a reply of
                        // another type raises InvalidCastException, which OnExceptionCall sees
                        // like any other failure and may retry.
                        return ((Lanlavik.Data.BusinessResult<ParametreRetourEchangePrest>)(this.CallMethod(typeof(IEchangePrestService), "EnvoyerEchangePrestataireFormatV13", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        __p0,
                                        __p1})));
                    }
                    catch (System.Exception exc) {
                        // Worked example: the first two attempts fail and the third succeeds.
                        // OnExceptionCall is called with 0 and then with 1, the counter ends at 2,
                        // and the third attempt's result is returned.
                        bool more = this.OnExceptionCall(exc, _repondCounter_);
                        if (more) {
                            _repondCounter_ = (_repondCounter_ + 1);
                        }
                        else {
                            // A throw without an operand keeps the stack trace of the last
                            // failure. Earlier failures that were retried are not kept by this
                            // method.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs exactly once whether the call returned or threw. It does not run if
                // BeforeCall threw, since BeforeCall comes before the try.
                this.AfterCall("EnvoyerEchangePrestataireFormatV13");
            }
        }

        /// <summary>
        /// Has the same shape as the V13 send, except that the first wrapper carries the declared
        /// type ContexteSQLVersFichierFormatCOFTWEchangePrest.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ParametreRetourEchangePrest> EnvoyerEchangePrestataireFormatCOFTW(ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, System.Guid identifiantTraitement) {
            this.BeforeCall("EnvoyerEchangePrestataireFormatCOFTW");
            int _repondCounter_;
            try {
                _repondCounter_ = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(ContexteSQLVersFichierFormatCOFTWEchangePrest));
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(identifiantTraitement, typeof(System.Guid));
                        // The remote member is chosen only by this string. The compiler does not
                        // check it against IEchangePrestService, so the string has to be kept in
                        // step with the interface member by hand.
                        return ((Lanlavik.Data.BusinessResult<ParametreRetourEchangePrest>)(this.CallMethod(typeof(IEchangePrestService), "EnvoyerEchangePrestataireFormatCOFTW", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        __p0,
                                        __p1})));
                    }
                    catch (System.Exception exc) {
                        bool more = this.OnExceptionCall(exc, _repondCounter_);
                        if (more) {
                            _repondCounter_ = (_repondCounter_ + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnvoyerEchangePrestataireFormatCOFTW");
            }
        }

        /// <summary>
        /// Takes the same context type and returns the same result type as
        /// EnvoyerEchangePrestataireFormatCOFTW. Only the name string sent to CallMethod differs,
        /// so the two reach different members with identical arguments.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ParametreRetourEchangePrest> EnvoyerEchangePrestataireDemat(ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, System.Guid identifiantTraitement) {
            this.BeforeCall("EnvoyerEchangePrestataireDemat");
            int _repondCounter_;
            try {
                _repondCounter_ = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(ContexteSQLVersFichierFormatCOFTWEchangePrest));
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(identifiantTraitement, typeof(System.Guid));
                        return ((Lanlavik.Data.BusinessResult<ParametreRetourEchangePrest>)(this.CallMethod(typeof(IEchangePrestService), "EnvoyerEchangePrestataireDemat", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        __p0,
                                        __p1})));
                    }
                    catch (System.Exception exc) {
                        bool more = this.OnExceptionCall(exc, _repondCounter_);
                        if (more) {
                            _repondCounter_ = (_repondCounter_ + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnvoyerEchangePrestataireDemat");
            }
        }

        /// <summary>
        /// Uses the file-to-SQL V13 context type as parameter 0 and returns
        /// BusinessResult&lt;ParametreRetourEchangePrest&gt;, the same result type as the send
        /// methods.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ParametreRetourEchangePrest> RecevoirEchangePrestataireFormatV13(ContexteFichierFormatV13VersSQLEchangePrest contexte, System.Guid identifiantTraitement) {
            this.BeforeCall("RecevoirEchangePrestataireFormatV13");
            int _repondCounter_;
            try {
                _repondCounter_ = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(ContexteFichierFormatV13VersSQLEchangePrest));
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(identifiantTraitement, typeof(System.Guid));
                        return ((Lanlavik.Data.BusinessResult<ParametreRetourEchangePrest>)(this.CallMethod(typeof(IEchangePrestService), "RecevoirEchangePrestataireFormatV13", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        __p0,
                                        __p1})));
                    }
                    catch (System.Exception exc) {
                        bool more = this.OnExceptionCall(exc, _repondCounter_);
                        if (more) {
                            _repondCounter_ = (_repondCounter_ + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("RecevoirEchangePrestataireFormatV13");
            }
        }

        /// <summary>
        /// Returns BusinessResult&lt;ParametreRetourEchangePrestCOFTW&gt; rather than the
        /// ParametreRetourEchangePrest result used by the V13 receive. The cast below has to name
        /// that same type.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ParametreRetourEchangePrestCOFTW> RecevoirEchangePrestataireFormatCOFTW(ContexteFichierFormatCOFTWVersSQLEchangePrest contexte, System.Guid identifiantTraitement) {
            this.BeforeCall("RecevoirEchangePrestataireFormatCOFTW");
            int _repondCounter_;
            try {
                _repondCounter_ = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(ContexteFichierFormatCOFTWVersSQLEchangePrest));
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(identifiantTraitement, typeof(System.Guid));
                        return ((Lanlavik.Data.BusinessResult<ParametreRetourEchangePrestCOFTW>)(this.CallMethod(typeof(IEchangePrestService), "RecevoirEchangePrestataireFormatCOFTW", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        __p0,
                                        __p1})));
                    }
                    catch (System.Exception exc) {
                        bool more = this.OnExceptionCall(exc, _repondCounter_);
                        if (more) {
                            _repondCounter_ = (_repondCounter_ + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("RecevoirEchangePrestataireFormatCOFTW");
            }
        }

        /// <summary>
        /// Shares its context type and its COFTW result type with
        /// RecevoirEchangePrestataireFormatCOFTW; only the method name string differs.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ParametreRetourEchangePrestCOFTW> RecevoirEchangePrestataireDemat(ContexteFichierFormatCOFTWVersSQLEchangePrest contexte, System.Guid identifiantTraitement) {
            this.BeforeCall("RecevoirEchangePrestataireDemat");
            int _repondCounter_;
            try {
                _repondCounter_ = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(ContexteFichierFormatCOFTWVersSQLEchangePrest));
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(identifiantTraitement, typeof(System.Guid));
                        return ((Lanlavik.Data.BusinessResult<ParametreRetourEchangePrestCOFTW>)(this.CallMethod(typeof(IEchangePrestService), "RecevoirEchangePrestataireDemat", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        __p0,
                                        __p1})));
                    }
                    catch (System.Exception exc) {
                        bool more = this.OnExceptionCall(exc, _repondCounter_);
                        if (more) {
                            _repondCounter_ = (_repondCounter_ + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("RecevoirEchangePrestataireDemat");
            }
        }

        /// <summary>
        /// Sends four positional parameters: dossierId, filtre, then estEnvoiLettrageCoche and
        /// estEnvoiPointageCoche. Both flags are bool, so a caller that swaps them still compiles.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.ListeMouvementSelectionneLettrePointeId> ChargerListeMvtIdLettrePointe(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.FiltreEchangesPrest filtre, bool estEnvoiLettrageCoche, bool estEnvoiPointageCoche) {
            this.BeforeCall("ChargerListeMvtIdLettrePointe");
            int _repondCounter_;
            try {
                _repondCounter_ = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtre, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.FiltreEchangesPrest));
                        // Each bool is boxed into its wrapper with typeof(bool) as its declared
                        // type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(estEnvoiLettrageCoche, typeof(bool));
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(estEnvoiPointageCoche, typeof(bool));
                        // The cast names the fully qualified
                        // ListeMouvementSelectionneLettrePointeId result, matching the method's
                        // return type.
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.ListeMouvementSelectionneLettrePointeId>)(this.CallMethod(typeof(IEchangePrestService), "ChargerListeMvtIdLettrePointe", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        __p0,
                                        __p1,
                                        __p2,
                                        __p3})));
                    }
                    catch (System.Exception exc) {
                        bool more = this.OnExceptionCall(exc, _repondCounter_);
                        if (more) {
                            _repondCounter_ = (_repondCounter_ + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeMvtIdLettrePointe");
            }
        }

        /// <summary>
        /// Returns the non-generic BusinessResult, so the cast below targets that type. The
        /// preference is sent with its declared CO_PrefGenerale type.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale preference) {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int _repondCounter_;
            try {
                _repondCounter_ = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(preference, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale));
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IEchangePrestService), "EnregistrerPreferenceValeur", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        __p0,
                                        __p1})));
                    }
                    catch (System.Exception exc) {
                        bool more = this.OnExceptionCall(exc, _repondCounter_);
                        if (more) {
                            _repondCounter_ = (_repondCounter_ + 1);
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
        /// This is a single-parameter call: the array holds only dossierId, at position 0.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ParametresEchangePrest> ChargerParametresEchangePrest(System.Guid dossierId) {
            this.BeforeCall("ChargerParametresEchangePrest");
            int _repondCounter_;
            try {
                _repondCounter_ = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        return ((Lanlavik.Data.BusinessResult<ParametresEchangePrest>)(this.CallMethod(typeof(IEchangePrestService), "ChargerParametresEchangePrest", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        __p0})));
                    }
                    catch (System.Exception exc) {
                        bool more = this.OnExceptionCall(exc, _repondCounter_);
                        if (more) {
                            _repondCounter_ = (_repondCounter_ + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerParametresEchangePrest");
            }
        }

        /// <summary>
        /// Sends the whole ParametresEchangePrest object as the only parameter. Unlike the load
        /// call above, no dossier id is passed separately.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerParametresEchangePrest(ParametresEchangePrest parametresEchangePrest) {
            this.BeforeCall("EnregistrerParametresEchangePrest");
            int _repondCounter_;
            try {
                _repondCounter_ = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametresEchangePrest, typeof(ParametresEchangePrest));
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IEchangePrestService), "EnregistrerParametresEchangePrest", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        __p0})));
                    }
                    catch (System.Exception exc) {
                        bool more = this.OnExceptionCall(exc, _repondCounter_);
                        if (more) {
                            _repondCounter_ = (_repondCounter_ + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerParametresEchangePrest");
            }
        }

        /// <summary>
        /// Has the same argument shape and return type as EnvoyerEchangePrestataireFormatCOFTW; the
        /// name string alone selects the remote member.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ParametreRetourEchangePrest> EnvoyerEchangePrestataireConsolidation(ContexteSQLVersFichierFormatCOFTWEchangePrest contexte, System.Guid identifiantTraitement) {
            this.BeforeCall("EnvoyerEchangePrestataireConsolidation");
            int _repondCounter_;
            try {
                _repondCounter_ = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(ContexteSQLVersFichierFormatCOFTWEchangePrest));
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(identifiantTraitement, typeof(System.Guid));
                        return ((Lanlavik.Data.BusinessResult<ParametreRetourEchangePrest>)(this.CallMethod(typeof(IEchangePrestService), "EnvoyerEchangePrestataireConsolidation", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        __p0,
                                        __p1})));
                    }
                    catch (System.Exception exc) {
                        bool more = this.OnExceptionCall(exc, _repondCounter_);
                        if (more) {
                            _repondCounter_ = (_repondCounter_ + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnvoyerEchangePrestataireConsolidation");
            }
        }

        /// <summary>
        /// Has the most arguments in this class: dossierId, parametrageGed, repertoireTravail and
        /// listeDocumentAClasser, wrapped at positions 0 to 3.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument.InfosClassementDocument> ClasserDocument(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument.ParamDocumentGed parametrageGed, string repertoireTravail, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document> listeDocumentAClasser) {
            this.BeforeCall("ClasserDocument");
            int _repondCounter_;
            try {
                _repondCounter_ = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametrageGed, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument.ParamDocumentGed));
                        // repertoireTravail is wrapped exactly as given. This side does no null,
                        // empty or path check on it.
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(repertoireTravail, typeof(string));
                        // The list reference is wrapped under its generic declared type. Each
                        // retry wraps that same list again.
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDocumentAClasser, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>));
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument.InfosClassementDocument>)(this.CallMethod(typeof(IEchangePrestService), "ClasserDocument", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        __p0,
                                        __p1,
                                        __p2,
                                        __p3})));
                    }
                    catch (System.Exception exc) {
                        bool more = this.OnExceptionCall(exc, _repondCounter_);
                        if (more) {
                            _repondCounter_ = (_repondCounter_ + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ClasserDocument");
            }
        }

        /// <summary>
        /// Passes only entrepriseId. The bool answer sits inside the returned
        /// BusinessResult&lt;bool&gt; and is not returned on its own.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteDoublonCompteBancaire(System.Guid entrepriseId) {
            this.BeforeCall("ExisteDoublonCompteBancaire");
            int _repondCounter_;
            try {
                _repondCounter_ = 0;
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter __p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(entrepriseId, typeof(System.Guid));
                        return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IEchangePrestService), "ExisteDoublonCompteBancaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        __p0})));
                    }
                    catch (System.Exception exc) {
                        bool more = this.OnExceptionCall(exc, _repondCounter_);
                        if (more) {
                            _repondCounter_ = (_repondCounter_ + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ExisteDoublonCompteBancaire");
            }
        }
    }
}
