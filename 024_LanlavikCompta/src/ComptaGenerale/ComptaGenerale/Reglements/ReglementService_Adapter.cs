#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements {
    
    
    /// <summary>
    /// Implements IReglementServiceDynamic_ForWCF purely by delegation and declares no fields of
    /// its own. Every method reads base.InnerInterface at the moment it runs, so whatever object
    /// the base class holds there at that time receives the call.
    /// </summary>
    public class ReglementService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.IReglementService>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.IReglementServiceDynamic_ForWCF {
        
        /// <summary>
        /// Initialises nothing here. The inner service is reached only through the base class, so
        /// it must be available there before any method below is called.
        /// </summary>
        public ReglementService_Adapter() {
        }
        
        /// <summary>
        /// Loads the settlement setting for one account and one payment type within a dossier. The
        /// three arguments go through unchanged, and the inner BusinessResult is returned as it is,
        /// with no inspection of its content.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersCptTypeRglt> ChargerReglementTiersCptTypeRglt(System.Guid dossierId, System.Guid compteId, Lanlavik.CFGIP.General.Reglements.TypeReglement typeReglement) {
            // Runs once per public call, before the first attempt, and not again before each
            // retry.
            this.BeforeCall("ChargerReglementTiersCptTypeRglt");
            // Left unassigned here. The compiler still accepts the return below, because the loop
            // can only end through the break that follows a successful assignment, or through a
            // throw.
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersCptTypeRglt> result;
            try {
                // Counts the retries already granted, so it is still 0 when the first attempt
                // fails.
                int _retryCount = 0;
                // Endless loop whose only exits are a successful call or a rethrow. How many times
                // it repeats is decided entirely by OnExceptionCall.
                for (;;) {
                    try {
                        // A failed attempt leaves result unassigned, and the next pass sends
                        // exactly the same three arguments again.
                        result = base.InnerInterface.ChargerReglementTiersCptTypeRglt(dossierId, compteId, typeReglement);
                        break;
                    }
                    catch (System.Exception ex) {
                        // Example: the first failure calls OnExceptionCall(ex, 0). If that returns
                        // true, the count becomes 1 and the call is repeated. A second failure
                        // then calls OnExceptionCall(ex, 1), and so on, until an attempt succeeds
                        // or OnExceptionCall returns false.
                        if (this.OnExceptionCall(ex, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, so the caller sees the inner service's failure rather than a
                            // new exception raised here.
                            throw;
                        }
                    }
                }
            }
            finally {
                // BeforeCall sits outside the try, so AfterCall runs only when BeforeCall returned
                // normally. In that case it runs exactly once per public call, whether the inner
                // call succeeded or the exception was rethrown.
                this.AfterCall("ChargerReglementTiersCptTypeRglt");
            }
            return result;
        }
        
        /// <summary>
        /// Saves one settlement setting record and returns the non-generic BusinessResult. It uses
        /// the same before, retry and after sequence as the load above.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerReglementTiersCptTypeRglt(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersCptTypeRglt reglementTiersCptTypeRglt) {
            this.BeforeCall("EnregistrerReglementTiersCptTypeRglt");
            Lanlavik.Data.BusinessResult result;
            try {
                int _retryCount = 0;
                for (;;) {
                    try {
                        // The same record object is handed to every attempt, so a retry sends the
                        // save request again with whatever that object holds at that moment.
                        result = base.InnerInterface.EnregistrerReglementTiersCptTypeRglt(reglementTiersCptTypeRglt);
                        break;
                    }
                    catch (System.Exception ex) {
                        // The retry decision for a save follows the same rule as for a load. If
                        // OnExceptionCall returns true after a failed save, the whole save is
                        // requested again.
                        if (this.OnExceptionCall(ex, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerReglementTiersCptTypeRglt");
            }
            return result;
        }
        
        /// <summary>
        /// Deletes a setting identified only by dossier and account. Unlike the load, no payment
        /// type is passed, so this key has two parts instead of three.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerReglementTiersCptTypeRglt(System.Guid dossierId, System.Guid compteId) {
            this.BeforeCall("SupprimerReglementTiersCptTypeRglt");
            Lanlavik.Data.BusinessResult result;
            try {
                int _retryCount = 0;
                for (;;) {
                    try {
                        result = base.InnerInterface.SupprimerReglementTiersCptTypeRglt(dossierId, compteId);
                        break;
                    }
                    catch (System.Exception ex) {
                        // The dossier and account ids are value types, so each retry passes
                        // identical identifiers regardless of what a failed attempt did.
                        if (this.OnExceptionCall(ex, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerReglementTiersCptTypeRglt");
            }
            return result;
        }
        
        /// <summary>
        /// Loads complementary settlement data from seven arguments. The nullable account id and
        /// the list of account ids are forwarded as received, null included, without any check in
        /// this wrapper.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.ResultatReglementTiersComplement> ChargerReglementTiersComplement(
                    System.Guid dossierId, 
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations.ReglementTypeTiers typeTiersCible, 
                    Lanlavik.CFGIP.General.Reglements.TypeReglement typeReglementId, 
                    System.Nullable<System.Guid> compteReglementId, 
                    System.Guid exerciceSoldeId, 
                    System.Collections.Generic.List<System.Guid> listeCompteRgltId, 
                    short tailleNumeroCompte) {
            this.BeforeCall("ChargerReglementTiersComplement");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.ResultatReglementTiersComplement> result;
            try {
                int _retryCount = 0;
                for (;;) {
                    try {
                        // The same list instance is passed on every attempt. Any change the inner
                        // service made to it during a failed attempt is therefore visible to the
                        // retry.
                        result = base.InnerInterface.ChargerReglementTiersComplement(dossierId, typeTiersCible, typeReglementId, compteReglementId, exerciceSoldeId, listeCompteRgltId, tailleNumeroCompte);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerReglementTiersComplement");
            }
            return result;
        }
        
        /// <summary>
        /// Saves a sequence of due-date movements in one call. Because the same IEnumerable is
        /// handed to each attempt, a lazily produced sequence is enumerated again on every attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerEcheancesReglement(System.Collections.Generic.IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement> listeEcheances) {
            this.BeforeCall("EnregistrerEcheancesReglement");
            Lanlavik.Data.BusinessResult result;
            try {
                int _retryCount = 0;
                for (;;) {
                    try {
                        // Exceptions raised while the inner service enumerates the sequence are
                        // caught here too, and go through OnExceptionCall like any other failure.
                        result = base.InnerInterface.EnregistrerEcheancesReglement(listeEcheances);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerEcheancesReglement");
            }
            return result;
        }
        
        /// <summary>
        /// Returns an int array wrapped in a BusinessResult. Its length and the meaning of each
        /// entry come from the inner service; this wrapper neither checks nor reshapes them.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<int[]> DonnerNbLotTotalEtNonComptabilises(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations.ReglementTypeTiers typeTiersCible) {
            this.BeforeCall("DonnerNbLotTotalEtNonComptabilises");
            Lanlavik.Data.BusinessResult<int[]> result;
            try {
                int _retryCount = 0;
                for (;;) {
                    try {
                        // The enum value typeTiersCible is forwarded as is, including values
                        // outside its declared members, since nothing here validates it.
                        result = base.InnerInterface.DonnerNbLotTotalEtNonComptabilises(dossierId, typeTiersCible);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("DonnerNbLotTotalEtNonComptabilises");
            }
            return result;
        }
        
        /// <summary>
        /// Loads the list of settlement lots that match the filter object. The filter is forwarded
        /// untouched, and a null filter reaches the inner service unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersLot>> ChargerListeReglementTiersLot(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.FiltreReglementTiersLot filtres) {
            this.BeforeCall("ChargerListeReglementTiersLot");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersLot>> result;
            try {
                int _retryCount = 0;
                for (;;) {
                    try {
                        result = base.InnerInterface.ChargerListeReglementTiersLot(filtres);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeReglementTiersLot");
            }
            return result;
        }
        
        /// <summary>
        /// Loads a single lot by dossier and lot id. The chargerEcheances flag is forwarded
        /// unchanged, so whether due dates are included is decided by the inner service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersLot> ChargerReglementTiersLot(System.Guid dossierId, System.Guid reglementTiersLotId, bool chargerEcheances) {
            this.BeforeCall("ChargerReglementTiersLot");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersLot> result;
            try {
                int _retryCount = 0;
                for (;;) {
                    try {
                        result = base.InnerInterface.ChargerReglementTiersLot(dossierId, reglementTiersLotId, chargerEcheances);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerReglementTiersLot");
            }
            return result;
        }
        
        /// <summary>
        /// Saves a lot from its dedicated save object. As with the other save methods, a granted
        /// retry repeats the full request with the same object.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerReglementTiersLot(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersLotAEnregistrer reglementAEnregistrer) {
            this.BeforeCall("EnregistrerReglementTiersLot");
            Lanlavik.Data.BusinessResult result;
            try {
                int _retryCount = 0;
                for (;;) {
                    try {
                        result = base.InnerInterface.EnregistrerReglementTiersLot(reglementAEnregistrer);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerReglementTiersLot");
            }
            return result;
        }
        
        /// <summary>
        /// Cancels the settlement lot identified by the dossier and lot ids, and returns the inner
        /// BusinessResult without examining it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AnnulerReglement(System.Guid dossierId, System.Guid reglementTiersLotId) {
            this.BeforeCall("AnnulerReglement");
            Lanlavik.Data.BusinessResult result;
            try {
                int _retryCount = 0;
                for (;;) {
                    try {
                        result = base.InnerInterface.AnnulerReglement(dossierId, reglementTiersLotId);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("AnnulerReglement");
            }
            return result;
        }
        
        /// <summary>
        /// Returns an int wrapped in a BusinessResult from the inner service for the given
        /// parameter object. This wrapper does not interpret that number.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<int> GenererEcrituresReglement(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.EcritureReglementParam ecritureReglementParam) {
            this.BeforeCall("GenererEcrituresReglement");
            Lanlavik.Data.BusinessResult<int> result;
            try {
                int _retryCount = 0;
                for (;;) {
                    try {
                        result = base.InnerInterface.GenererEcrituresReglement(ecritureReglementParam);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("GenererEcrituresReglement");
            }
            return result;
        }
        
        /// <summary>
        /// The dictionary of named values is forwarded as received, with its keys and values
        /// unchecked. The same instance is reused on each retry.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerDonneesClasseMetier(System.Guid dossierId, System.Collections.Generic.Dictionary<string, object> donnees) {
            this.BeforeCall("EnregistrerDonneesClasseMetier");
            Lanlavik.Data.BusinessResult result;
            try {
                int _retryCount = 0;
                for (;;) {
                    try {
                        result = base.InnerInterface.EnregistrerDonneesClasseMetier(dossierId, donnees);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnregistrerDonneesClasseMetier");
            }
            return result;
        }
        
        /// <summary>
        /// The first member here that is reached through
        /// IPreferenceValeurService&lt;CO_PrefRgltFrs&gt; rather than through IReglementService.
        /// This overload takes a context and a concept id.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept) {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs>> result;
            try {
                int _retryCount = 0;
                for (;;) {
                    try {
                        // The cast sits inside the inner try. If InnerInterface does not implement
                        // the preference interface, the resulting InvalidCastException goes to
                        // OnExceptionCall like any other failure, and may be retried before it is
                        // rethrown.
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs>)(base.InnerInterface)).ChargerAggregatPreferenceValeur(contexte, idConcept);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Both overloads of ChargerAggregatPreferenceValeur report the same name to
                // BeforeCall and AfterCall, so those hooks cannot tell the two apart.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
            return result;
        }
        
        /// <summary>
        /// Same as the two-argument overload, plus a nullable mask id. That id is forwarded as
        /// received, so null reaches the inner overload unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque) {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs>> result;
            try {
                int _retryCount = 0;
                for (;;) {
                    try {
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs>)(base.InnerInterface)).ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, _retryCount)) {
                            _retryCount = (_retryCount + 1);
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
            return result;
        }
        
        /// <summary>
        /// First of four ChargerSynthesePreferenceValeur overloads. This one takes only the concept
        /// id and routes through the same preference interface cast.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs> ChargerSynthesePreferenceValeur(System.Guid idConcept) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs> result;
            try {
                int _retryCount = 0;
                for (;;) {
                    try {
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs>)(base.InnerInterface)).ChargerSynthesePreferenceValeur(idConcept);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, _retryCount)) {
                            _retryCount = (_retryCount + 1);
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
            return result;
        }
        
        /// <summary>
        /// Adds the nullable mask id to the concept id. Each overload maps to the inner overload
        /// with the same parameter list.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs> result;
            try {
                int _retryCount = 0;
                for (;;) {
                    try {
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs>)(base.InnerInterface)).ChargerSynthesePreferenceValeur(idConcept, idMasque);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, _retryCount)) {
                            _retryCount = (_retryCount + 1);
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
            return result;
        }
        
        /// <summary>
        /// Takes a context together with the concept id and uses the same cast, retry and hook
        /// sequence as the other overloads.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs> result;
            try {
                int _retryCount = 0;
                for (;;) {
                    try {
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs>)(base.InnerInterface)).ChargerSynthesePreferenceValeur(contexte, idConcept);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, _retryCount)) {
                            _retryCount = (_retryCount + 1);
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
            return result;
        }
        
        /// <summary>
        /// The widest overload, taking context, concept and nullable mask id, which are forwarded
        /// in the same order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque) {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs> result;
            try {
                int _retryCount = 0;
                for (;;) {
                    try {
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs>)(base.InnerInterface)).ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // All four variants pass the same name, "ChargerSynthesePreferenceValeur", to
                // AfterCall and to BeforeCall.
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
            return result;
        }
        
        /// <summary>
        /// Saves a preference value for a context and concept. A retry granted by OnExceptionCall
        /// sends the same entity object again.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs entite) {
            this.BeforeCall("EnregistrerPreferenceValeur");
            Lanlavik.Data.BusinessResult result;
            try {
                int _retryCount = 0;
                for (;;) {
                    try {
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs>)(base.InnerInterface)).EnregistrerPreferenceValeur(contexte, idConcept, entite);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, _retryCount)) {
                            _retryCount = (_retryCount + 1);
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
            return result;
        }
        
        /// <summary>
        /// Overload in which the nullable mask id comes before the entity. That order matches the
        /// inner interface call below.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs entite) {
            this.BeforeCall("EnregistrerPreferenceValeur");
            Lanlavik.Data.BusinessResult result;
            try {
                int _retryCount = 0;
                for (;;) {
                    try {
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs>)(base.InnerInterface)).EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, _retryCount)) {
                            _retryCount = (_retryCount + 1);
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
            return result;
        }
        
        /// <summary>
        /// The only member routed through IPreferenceComptaService&lt;TypeParametrageRgltFrs&gt;.
        /// The inner object must also implement that interface for this call to succeed.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations.TypeParametrageRgltFrs>>> ChargerListePreferenceCompta(System.Guid idCategorie) {
            this.BeforeCall("ChargerListePreferenceCompta");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations.TypeParametrageRgltFrs>>> result;
            try {
                int _retryCount = 0;
                for (;;) {
                    try {
                        // As with the other casts, a failed conversion is caught by the inner try
                        // and handled by the same retry path before any rethrow.
                        result = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceComptaService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations.TypeParametrageRgltFrs>)(base.InnerInterface)).ChargerListePreferenceCompta(idCategorie);
                        break;
                    }
                    catch (System.Exception ex) {
                        if (this.OnExceptionCall(ex, _retryCount)) {
                            _retryCount = (_retryCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once for this call, after the list has loaded or after the final rethrow,
                // as in every other method here.
                this.AfterCall("ChargerListePreferenceCompta");
            }
            return result;
        }
    }
}
#pragma warning restore 1591
