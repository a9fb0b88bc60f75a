/*
 * Wraps an inner IUtilisateurPrefService so that every public method reaches it through the same
 * guard. Each method calls BeforeCall with its own name, runs the inner call in a retry loop that
 * hands each exception and the attempt count to OnExceptionCall, and calls AfterCall in a finally
 * block. Three methods load lists of preference records and three save one record together with a
 * domain id. The rest reach the same inner object cast to
 * IPreferenceValeurService<CO_PrefUtilisateur> or IPreferenceComptaService<PrefUtilisateur>.
 * Results and rethrown exceptions pass through unchanged. Warning 1591, which flags public members
 * without XML documentation, is turned off for the file.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures {
    
    
    /// <summary>
    /// The base StandardServiceStubBase&lt;IUtilisateurPrefService&gt; supplies InnerInterface and
    /// the BeforeCall, OnExceptionCall and AfterCall hooks used below. The class adds no fields of
    /// its own, so any state shared between calls lives in that base. Every method is virtual, so a
    /// subclass can replace a single wrapper and keep the others.
    /// </summary>
    public class UtilisateurPrefService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IUtilisateurPrefService>, IUtilisateurPrefServiceDynamic_ForWCF {
        
        /// <summary>
        /// Call order shared by every method below: BeforeCall runs once, outside the try. If
        /// BeforeCall throws, AfterCall is skipped. Otherwise the finally runs AfterCall exactly
        /// once per public call, whether the inner call returned or the last exception escaped.
        /// AfterCall does not run once per attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur>> ChargerToutesPreferencesUtilisateur() {
            this.BeforeCall("ChargerToutesPreferencesUtilisateur");
            try {
                // i counts the attempts that have already failed. It is 0 when the first attempt
                // throws, 1 when the second throws, and so on, and OnExceptionCall receives it to
                // decide whether one more attempt is allowed.
                int i = 0;
                // The loop has no bound of its own. It ends only when the inner call returns or
                // OnExceptionCall returns false, so any retry limit or pause between attempts must
                // come from that hook.
                for (; ; i = (i + 1)) {
                    try {
                        // The result is returned as received, including a BusinessResult that
                        // reports a business failure. Only a thrown exception takes the retry
                        // path.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur>> retour = base.InnerInterface.ChargerToutesPreferencesUtilisateur();
                        return retour;
                    }
                    catch (System.Exception ex) {
                        // Worked case: the first attempt throws, OnExceptionCall(ex, 0) returns
                        // true, and the loop repeats with i = 1. The second attempt throws,
                        // OnExceptionCall(ex, 1) returns false, and the exception leaves the
                        // method after AfterCall has run.
                        bool retry = this.OnExceptionCall(ex, i);
                        if ((retry == false)) {
                            // The bare throw rethrows the caught exception with its original stack
                            // trace instead of wrapping it, so callers see the inner service's
                            // failure type.
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerToutesPreferencesUtilisateur");
            }
        }
        
        /// <summary>
        /// Same guard as above, returning PrefEcritureUtilisateurMigrationLive records instead of
        /// CO_PrefUtilisateur ones. The string given to BeforeCall and AfterCall is this method's
        /// own name, so hooks that log or time calls can tell it apart from the other loaders.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.MigrationLive.PrefEcritureUtilisateurMigrationLive>> ChargerToutesPreferencesEcritureUtilisateur() {
            this.BeforeCall("ChargerToutesPreferencesEcritureUtilisateur");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.MigrationLive.PrefEcritureUtilisateurMigrationLive>> retour = base.InnerInterface.ChargerToutesPreferencesEcritureUtilisateur();
                        return retour;
                    }
                    catch (System.Exception ex) {
                        bool retry = this.OnExceptionCall(ex, i);
                        if ((retry == false)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerToutesPreferencesEcritureUtilisateur");
            }
        }
        
        /// <summary>
        /// Loads CO_PrefReleveBancaire records through the same BeforeCall, retry and AfterCall
        /// sequence. The name string is written out twice, so renaming the method means updating
        /// both occurrences.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CO_PrefReleveBancaire>> ChargerToutesPreferencesReleveBancaire() {
            this.BeforeCall("ChargerToutesPreferencesReleveBancaire");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CO_PrefReleveBancaire>> retour = base.InnerInterface.ChargerToutesPreferencesReleveBancaire();
                        return retour;
                    }
                    catch (System.Exception ex) {
                        bool retry = this.OnExceptionCall(ex, i);
                        if ((retry == false)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerToutesPreferencesReleveBancaire");
            }
        }
        
        /// <summary>
        /// Save calls use the same retry loop. Each attempt sends the same prefUtilisateur
        /// reference and the same domaineId again. Whether a repeated save is acceptable therefore
        /// depends on the inner service and on OnExceptionCall choosing to retry for that
        /// exception.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferencesUtilisateur(Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur prefUtilisateur, int domaineId) {
            this.BeforeCall("EnregistrerPreferencesUtilisateur");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult retour = base.InnerInterface.EnregistrerPreferencesUtilisateur(prefUtilisateur, domaineId);
                        return retour;
                    }
                    catch (System.Exception ex) {
                        bool retry = this.OnExceptionCall(ex, i);
                        if ((retry == false)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerPreferencesUtilisateur");
            }
        }
        
        /// <summary>
        /// Saves one PrefEcritureUtilisateurMigrationLive with its domaineId. As with the other
        /// saves, a retried attempt resends the identical arguments, and the returned
        /// BusinessResult carries no payload.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferencesEcritureUtilisateur(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.MigrationLive.PrefEcritureUtilisateurMigrationLive prefEcriUtilisateur, int domaineId) {
            this.BeforeCall("EnregistrerPreferencesEcritureUtilisateur");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult retour = base.InnerInterface.EnregistrerPreferencesEcritureUtilisateur(prefEcriUtilisateur, domaineId);
                        return retour;
                    }
                    catch (System.Exception ex) {
                        bool retry = this.OnExceptionCall(ex, i);
                        if ((retry == false)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerPreferencesEcritureUtilisateur");
            }
        }
        
        /// <summary>
        /// Saves one CO_PrefReleveBancaire with its domaineId. The retry and hook sequence is the
        /// same as for the two saves above.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferencesReleveBancaire(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CO_PrefReleveBancaire prefReleveBancaire, int domaineId) {
            this.BeforeCall("EnregistrerPreferencesReleveBancaire");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult retour = base.InnerInterface.EnregistrerPreferencesReleveBancaire(prefReleveBancaire, domaineId);
                        return retour;
                    }
                    catch (System.Exception ex) {
                        bool retry = this.OnExceptionCall(ex, i);
                        if ((retry == false)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerPreferencesReleveBancaire");
            }
        }
        
        /// <summary>
        /// From here on, InnerInterface is cast to
        /// IPreferenceValeurService&lt;CO_PrefUtilisateur&gt; before the call. The cast sits inside
        /// the try, so if the inner object lacks that interface, the InvalidCastException goes to
        /// OnExceptionCall like any other failure. With i rising, it could be retried.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept) {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur>> retour = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur>)(this.InnerInterface)).ChargerAggregatPreferenceValeur(contexte, idConcept);
                        return retour;
                    }
                    catch (System.Exception ex) {
                        bool retry = this.OnExceptionCall(ex, i);
                        if ((retry == false)) {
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
        /// Overload that adds the nullable idMasque and passes it through unchanged, null included.
        /// Both ChargerAggregatPreferenceValeur overloads report the same name to BeforeCall and
        /// AfterCall, so those hooks cannot tell which overload ran.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque) {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur>> retour = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur>)(this.InnerInterface)).ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                        return retour;
                    }
                    catch (System.Exception ex) {
                        bool retry = this.OnExceptionCall(ex, i);
                        if ((retry == false)) {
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
        /// First of four ChargerSynthesePreferenceValeur overloads, which differ only in whether
        /// contexte and idMasque are supplied. This one passes idConcept alone, and all four report
        /// the same name to the hooks.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur> ChargerSynthesePreferenceValeur(System.Guid idConcept) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur> retour = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur>)(this.InnerInterface)).ChargerSynthesePreferenceValeur(idConcept);
                        return retour;
                    }
                    catch (System.Exception ex) {
                        bool retry = this.OnExceptionCall(ex, i);
                        if ((retry == false)) {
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
        /// Adds idMasque to the idConcept-only form. A null idMasque is forwarded as null rather
        /// than mapped to the overload without it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur> retour = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur>)(this.InnerInterface)).ChargerSynthesePreferenceValeur(idConcept, idMasque);
                        return retour;
                    }
                    catch (System.Exception ex) {
                        bool retry = this.OnExceptionCall(ex, i);
                        if ((retry == false)) {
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
        /// Takes contexte with idConcept and no mask. The selection of the matching inner overload
        /// happens at compile time from these two argument types.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur> retour = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur>)(this.InnerInterface)).ChargerSynthesePreferenceValeur(contexte, idConcept);
                        return retour;
                    }
                    catch (System.Exception ex) {
                        bool retry = this.OnExceptionCall(ex, i);
                        if ((retry == false)) {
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
        /// The fullest synthesis overload, forwarding contexte, idConcept and idMasque in that
        /// order to the inner service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur> retour = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur>)(this.InnerInterface)).ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                        return retour;
                    }
                    catch (System.Exception ex) {
                        bool retry = this.OnExceptionCall(ex, i);
                        if ((retry == false)) {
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
        /// Saves a CO_PrefUtilisateur as a preference value for contexte and idConcept through the
        /// cast interface. As with the other saves, every retry resends the same entite reference.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur entite) {
            this.BeforeCall("EnregistrerPreferenceValeur");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult retour = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur>)(this.InnerInterface)).EnregistrerPreferenceValeur(contexte, idConcept, entite);
                        return retour;
                    }
                    catch (System.Exception ex) {
                        bool retry = this.OnExceptionCall(ex, i);
                        if ((retry == false)) {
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
        /// Masked form of the save. Its argument order is contexte, idConcept, idMasque, entite,
        /// and it is kept identical when forwarding, so a change to the inner signature must be
        /// mirrored here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur entite) {
            this.BeforeCall("EnregistrerPreferenceValeur");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult retour = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.CO_PrefUtilisateur>)(this.InnerInterface)).EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                        return retour;
                    }
                    catch (System.Exception ex) {
                        bool retry = this.OnExceptionCall(ex, i);
                        if ((retry == false)) {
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
        /// Unlike the methods above, this one casts InnerInterface to
        /// IPreferenceComptaService&lt;PrefUtilisateur&gt;, whose element type is PrefUtilisateur
        /// rather than CO_PrefUtilisateur. A failed cast again surfaces inside the try and goes
        /// through OnExceptionCall.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.PrefUtilisateur>>> ChargerListePreferenceCompta(System.Guid idCategorie) {
            this.BeforeCall("ChargerListePreferenceCompta");
            try {
                int i = 0;
                for (; ; i = (i + 1)) {
                    try {
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.PrefUtilisateur>>> retour = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceComptaService<Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures.PrefUtilisateur>)(this.InnerInterface)).ChargerListePreferenceCompta(idCategorie);
                        return retour;
                    }
                    catch (System.Exception ex) {
                        bool retry = this.OnExceptionCall(ex, i);
                        if ((retry == false)) {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListePreferenceCompta");
            }
        }
    }
}
