/*
 * Adapter that implements the preference-saving service contract by forwarding each call to
 * InnerInterface, the wrapped ISauvegardePrefService instance held by the StandardServiceStubBase
 * base class. It returns the inner result unchanged. Every method has the same shape. BeforeCall
 * runs first, with the method name. Then an endless loop repeats the inner call while
 * OnExceptionCall accepts the caught exception and the current attempt count. AfterCall runs in a
 * finally block, so it fires whether the call returns or throws. The retry policy, including any
 * limit, lives entirely in OnExceptionCall in the base class; this adapter only reacts to its true
 * or false answer.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences
{
    /// <summary>
    /// Implémentation de l'interface "ISauvegardePrefService" suivant le principe de l'adaptateur.
    /// </summary>
    public class SauvegardePrefService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.ISauvegardePrefService>, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.ISauvegardePrefServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// Charger les valeurs de préférences de contexte le plus spécifique.
        /// </summary>
        /// <param name="contexte">Contexte de recherche.</param>
        /// <param name="idConcept">Concept.</param>
        /// <returns>Agrégat contenant les préférences de contexte le plus spécifique.</returns>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept)
        {
            // The name passed here is the same string given to AfterCall in the finally block, so
            // both hooks see one label per call. Both overloads of this method use the same label,
            // so a hook cannot tell them apart by name.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            // Counts how many failures have been accepted for retry. The first failure reaches
            // OnExceptionCall with 0, the second with 1, and so on.
            int attemptsCount = 0;
            // Declared outside the loop. It is assigned only on a successful inner call, which
            // returns at once.
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg>> result;
            try {
                // The loop has no exit condition. It ends only by returning a result or by
                // rethrowing when OnExceptionCall answers false, so how long it can spin depends
                // entirely on that base method.
                for (
                ; (true); 
                ) {
                    try {
                        // The arguments go to the inner implementation exactly as received;
                        // nothing is checked or copied here. A normal return leaves the loop, and
                        // the finally block then runs AfterCall.
                        result = this.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept);
                        return result;
                    }
                    catch (System.Exception e) {
                        // Worked case: the first call throws, so OnExceptionCall(e, 0) runs; if it
                        // returns true, attemptsCount becomes 1 and the call is repeated. If the
                        // second call also throws and OnExceptionCall(e, 1) returns false, the
                        // exception is rethrown.
                        if (this.OnExceptionCall(e, attemptsCount)) {
                            attemptsCount = (attemptsCount + 1);
                        }
                        else {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, so callers see the failure raised by the inner call rather
                            // than one raised here.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs on every exit path: a successful return, or a rethrown exception after
                // BeforeCall. Each BeforeCall is therefore paired with exactly one AfterCall,
                // however many attempts were made.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Charger les valeurs de préférences de contexte le plus spécifique.
        /// </summary>
        /// <param name="idConcept">Concept.</param>
        /// <param name="idMasque">masque.</param>
        /// <returns>Agrégat contenant les préférences de contexte le plus spécifique.</returns>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept, System.Nullable<int> idMasque)
        {
            // This overload adds idMasque and keeps the same call-hook label as the two-argument
            // overload.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            // The counter is local, so each invocation starts its retry count from zero.
            int attemptsCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg>> result;
            try {
                for (
                ; (true); 
                ) {
                    try {
                        // idMasque is nullable and is forwarded as is, including null; any
                        // handling of a missing mask belongs to the inner implementation.
                        result = this.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                        return result;
                    }
                    catch (System.Exception e) {
                        // The counter is incremented only when OnExceptionCall accepts a retry. A
                        // refused exception leaves it unchanged and leaves the loop through the
                        // rethrow.
                        if (this.OnExceptionCall(e, attemptsCount)) {
                            attemptsCount = (attemptsCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Paired with the BeforeCall at the top of this overload under the same label.
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Charger les valeurs de préférences de contexte le plus spécifique.
        /// </summary>
        /// <param name="idConcept">Concept.</param>
        /// <returns>valeur préférences de contexte le plus spécifique.</returns>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg> ChargerSynthesePreferenceValeur(string idConcept)
        {
            // This is the overload that takes only idConcept, with no context and no mask. The
            // inner overload of the same shape decides which context applies.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int attemptsCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg> result;
            try {
                for (
                ; (true); 
                ) {
                    try {
                        // The same idConcept reference is passed again on each retry.
                        result = this.InnerInterface.ChargerSynthesePreferenceValeur(idConcept);
                        return result;
                    }
                    catch (System.Exception e) {
                        // The exception and the number of earlier accepted retries are the only
                        // inputs the retry decision receives from here.
                        if (this.OnExceptionCall(e, attemptsCount)) {
                            attemptsCount = (attemptsCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Always runs, even when the rethrow propagates an exception to the caller.
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Charger les valeurs de préférences de contexte le plus spécifique.
        /// </summary>
        /// <param name="idConcept">Concept.</param>
        /// <param name="idMasque">masque.</param>
        /// <returns>valeur préférences de contexte le plus spécifique.</returns>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg> ChargerSynthesePreferenceValeur(string idConcept, System.Nullable<int> idMasque)
        {
            // This overload forwards idConcept and idMasque without a context; the inner
            // implementation resolves the context itself.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int attemptsCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg> result;
            try {
                for (
                ; (true); 
                ) {
                    try {
                        // The result type is BusinessResult of a single CO_PrefSvg, not the
                        // aggregate returned by ChargerAggregatPreferenceValeur.
                        result = this.InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque);
                        return result;
                    }
                    catch (System.Exception e) {
                        // If OnExceptionCall returns true on every failure, this loop keeps
                        // calling the inner service.
                        if (this.OnExceptionCall(e, attemptsCount)) {
                            attemptsCount = (attemptsCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Completes the hook pair for this overload.
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Charger les valeurs de préférences de contexte le plus spécifique.
        /// </summary>
        /// <param name="contexte">Contexte de recherche.</param>
        /// <param name="idConcept">Concept.</param>
        /// <returns>valeur préférences de contexte le plus spécifique.</returns>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept)
        {
            // This overload supplies the context explicitly and passes no mask.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int attemptsCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg> result;
            try {
                for (
                ; (true); 
                ) {
                    try {
                        // contexte and idConcept are passed through unchanged on every attempt.
                        result = this.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept);
                        return result;
                    }
                    catch (System.Exception e) {
                        // Each retry reuses the same argument values; nothing is recomputed
                        // between attempts.
                        if (this.OnExceptionCall(e, attemptsCount)) {
                            attemptsCount = (attemptsCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs after the last attempt, whether it succeeded or failed.
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Charger les valeurs de préférences de contexte le plus spécifique.
        /// </summary>
        /// <param name="contexte">Contexte de recherche.</param>
        /// <param name="idConcept">Concept.</param>
        /// <param name="idMasque">masque.</param>
        /// <returns>valeur préférences de contexte le plus spécifique.</returns>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept, System.Nullable<int> idMasque)
        {
            // This is the fullest overload of the synthesis load: context, concept and mask
            // together, all forwarded unchanged.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int attemptsCount = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg> result;
            try {
                for (
                ; (true); 
                ) {
                    try {
                        // The value returned by the inner call is handed back exactly as received.
                        result = this.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                        return result;
                    }
                    catch (System.Exception e) {
                        // The attempt count passed in is the number of failures already accepted,
                        // not the number of calls made: the first call is attempt 0.
                        if (this.OnExceptionCall(e, attemptsCount)) {
                            attemptsCount = (attemptsCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Shares its label with the other three ChargerSynthesePreferenceValeur overloads.
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Enregistrer une préférence de valeur.
        /// </summary>
        /// <param name="contexte">Contexte de recherche.</param>
        /// <param name="idConcept">Préférence.</param>
        /// <param name="entite">Entité à enregistrer/modifier/supprimer.</param>
        /// <returns>Résultat.</returns>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg entite)
        {
            // Entry hook for the save operation. It uses the same label for the overload with and
            // without a mask.
            this.BeforeCall("EnregistrerPreferenceValeur");
            int attemptsCount = 0;
            Lanlavik.Data.BusinessResult result;
            try {
                for (
                ; (true); 
                ) {
                    try {
                        // On a retry, the save is called again with the same entite reference and
                        // the same context and concept.
                        result = this.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite);
                        return result;
                    }
                    catch (System.Exception e) {
                        // An exception refused here propagates to the caller after AfterCall has
                        // run.
                        if (this.OnExceptionCall(e, attemptsCount)) {
                            attemptsCount = (attemptsCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Pairs with the BeforeCall of this save overload.
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Enregistrer une préférence de valeur.
        /// </summary>
        /// <param name="contexte">Contexte de recherche.</param>
        /// <param name="idConcept">Préférence.</param>
        /// <param name="idMasque">masque</param>
        /// <param name="entite">Entité à enregistrer/modifier/supprimer.</param>
        /// <returns>Résultat.</returns>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, string idConcept, System.Nullable<int> idMasque, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefSvg entite)
        {
            // This overload adds idMasque between idConcept and entite, matching the argument
            // order of the inner method.
            this.BeforeCall("EnregistrerPreferenceValeur");
            int attemptsCount = 0;
            Lanlavik.Data.BusinessResult result;
            try {
                for (
                ; (true); 
                ) {
                    try {
                        // Forwards all four arguments in the order they were received, with null
                        // idMasque passed through.
                        result = this.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                        return result;
                    }
                    catch (System.Exception e) {
                        // Uses the same retry decision path as the read methods; this adapter does
                        // not treat writes differently.
                        if (this.OnExceptionCall(e, attemptsCount)) {
                            attemptsCount = (attemptsCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once per invocation, regardless of how many save attempts were made.
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Obtenir le contexte de la préférence.
        /// </summary>
        /// <param name="idConcept">Concept.</param>
        /// <param name="idMasque">masque</param>
        /// <returns>Contexte de la préférence.</returns>
        public virtual Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference ObtenirContexte(string idConcept, System.Nullable<int> idMasque)
        {
            // Unlike the other methods, this one returns a ContextePreference directly rather than
            // wrapping it in a BusinessResult.
            this.BeforeCall("ObtenirContexte");
            int attemptsCount = 0;
            Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference result;
            try {
                for (
                ; (true); 
                ) {
                    try {
                        // Returns the context the inner implementation resolves for this concept
                        // and mask.
                        result = this.InnerInterface.ObtenirContexte(idConcept, idMasque);
                        return result;
                    }
                    catch (System.Exception e) {
                        // A retry accepted here calls ObtenirContexte again with identical
                        // arguments.
                        if (this.OnExceptionCall(e, attemptsCount)) {
                            attemptsCount = (attemptsCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Closes the hook pair labelled ObtenirContexte.
                this.AfterCall("ObtenirContexte");
            }
        }
        
        /// <summary>
        /// Charger la liste de preferences d'une categorie
        /// </summary>
        /// <param name="idCategorie">idCategorie</param>
        /// <returns>liste de preferences d'une categorie</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<PrefSauvegarde>>> ChargerListePreferenceCompta(System.Guid idCategorie)
        {
            // This method loads a list of PreferenceCompta of PrefSauvegarde for one category and
            // follows the same hook and retry pattern as the rest of the adapter.
            this.BeforeCall("ChargerListePreferenceCompta");
            int attemptsCount = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<PrefSauvegarde>>> result;
            try {
                for (
                ; (true); 
                ) {
                    try {
                        // idCategorie is a Guid value type, so each attempt receives the same
                        // value; an empty Guid is forwarded without any check.
                        result = this.InnerInterface.ChargerListePreferenceCompta(idCategorie);
                        return result;
                    }
                    catch (System.Exception e) {
                        // The exception and the accepted-retry count go to the base class, which
                        // decides whether the list load is tried again.
                        if (this.OnExceptionCall(e, attemptsCount)) {
                            attemptsCount = (attemptsCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // Final hook for the category list load; it runs on both success and rethrow.
                this.AfterCall("ChargerListePreferenceCompta");
            }
        }
    }
}
