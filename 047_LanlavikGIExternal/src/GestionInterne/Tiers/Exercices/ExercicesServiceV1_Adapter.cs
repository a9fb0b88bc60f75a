/*
 * Forwards each IExercicesServiceV1 operation to InnerInterface from the StandardServiceStubBase,
 * wrapping every call in the same pattern. Each method calls BeforeCall with its own name, then
 * loops: on success it returns the inner result unchanged, and on an exception it asks
 * OnExceptionCall, with the exception and the number of attempts already failed, whether to try
 * again. A true answer repeats the call with the same arguments, and a false answer rethrows the
 * exception with its stack trace intact. AfterCall with the same name runs in a finally block once
 * per call, whatever the outcome.
 */
using System;
using System.Collections.Generic;
using Lanlavik.GI.External.GestionInterne.Tiers;
using Lanlavik.GI.External.GestionInterne.Tiers.Exercices;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.ServiceModel.Runtime.Proxies;
using ProxyDictionary = System.Collections.Generic.IDictionary<string, System.Lazy<object>>;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Exercices {
    /// <summary>
    /// Declares no fields, so the only per-call state is the local attempt counter in each method.
    /// The methods are virtual, so a subclass can replace the wrapping for a single operation.
    /// </summary>
    public class ExercicesServiceV1_Adapter : StandardServiceStubBase<IExercicesServiceV1>, Lanlavik.GI.External.GestionInterne.Tiers.Exercices.IExercicesServiceV1Dynamic_ForWCF {
        /// <summary>
        /// The string given to BeforeCall and AfterCall is the method's own name. Both must be kept
        /// equal when a method is renamed or copied, or the two hooks will see different operation
        /// names for one call.
        /// </summary>
        public virtual SimpleBusinessResultV2<Boolean> AutoriserArreteJournal(ExternalContextV1 context, global::System.Guid entrepriseId, List<String> codesJournaux, ExerciceV1 exercice) {
            // BeforeCall runs once per call, before the first attempt, and not again on retries.
            BeforeCall("AutoriserArreteJournal");
            try {
                // The loop has no exit condition of its own. It ends only by returning the inner
                // result or by rethrowing, so OnExceptionCall alone decides how many attempts are
                // made.
                for(var _i = 0; ; ) {
                    try {
                        // A successful attempt returns straight out of the loop. The finally block
                        // still runs AfterCall on the way out.
                        return InnerInterface.AutoriserArreteJournal(context, entrepriseId, codesJournaux, exercice);
                    }
                    catch(global::System.Exception ex) {
                        // _i is the number of attempts that have already failed. Example: the
                        // first failure passes 0, and if that returns true, _i becomes 1. A second
                        // failure then passes 1, and if that returns false, the exception is
                        // rethrown.
                        if(OnExceptionCall(ex, _i)) {
                            _i++;
                        } else {
                            // A bare throw keeps the original exception and its stack trace, so
                            // callers see the inner failure rather than a wrapped one.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs after the final attempt, whether it returned or threw. With three attempts
                // it still runs once, after the third.
                AfterCall("AutoriserArreteJournal");
            }
        }

        /// <summary>
        /// Same wrapping as AutoriserArreteJournal, for a single account code. The result is
        /// returned exactly as InnerInterface produced it.
        /// </summary>
        public virtual SimpleBusinessResultV2<Boolean> AutoriserSuppressionCompte(ExternalContextV1 context, global::System.Guid entrepriseId, String compte, ExerciceV1 exercice) {
            BeforeCall("AutoriserSuppressionCompte");
            try {
                for(var _i = 0; ; ) {
                    try {
                        // Every retry passes the same context, entrepriseId, compte and exercice
                        // references as the first attempt.
                        return InnerInterface.AutoriserSuppressionCompte(context, entrepriseId, compte, exercice);
                    }
                    catch(global::System.Exception ex) {
                        if(OnExceptionCall(ex, _i)) {
                            _i++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("AutoriserSuppressionCompte");
            }
        }

        /// <summary>
        /// Returns a SimpleBusinessResultV2 carrying a list of strings. The adapter passes it back
        /// as is and does not inspect or merge results between attempts.
        /// </summary>
        public virtual SimpleBusinessResultV2<List<String>> AutoriserSuppressionListeComptes(ExternalContextV1 context, global::System.Guid entrepriseId, List<String> comptes, ExerciceV1 exercice) {
            BeforeCall("AutoriserSuppressionListeComptes");
            try {
                for(var _i = 0; ; ) {
                    try {
                        // Only the result of the successful attempt is returned. Exceptions thrown
                        // by earlier attempts that OnExceptionCall accepted are not kept.
                        return InnerInterface.AutoriserSuppressionListeComptes(context, entrepriseId, comptes, exercice);
                    }
                    catch(global::System.Exception ex) {
                        if(OnExceptionCall(ex, _i)) {
                            _i++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("AutoriserSuppressionListeComptes");
            }
        }

        /// <summary>
        /// Uses the non-generic SimpleBusinessResultV2. The wrapping is identical to the
        /// generic-result methods.
        /// </summary>
        public virtual SimpleBusinessResultV2 AutoriserClotureExercice(ExternalContextV1 context, global::System.Guid entrepriseId, ExerciceV1 exercice) {
            BeforeCall("AutoriserClotureExercice");
            try {
                for(var _i = 0; ; ) {
                    try {
                        return InnerInterface.AutoriserClotureExercice(context, entrepriseId, exercice);
                    }
                    catch(global::System.Exception ex) {
                        // Incrementing _i only when a retry is granted means the counter equals
                        // the number of failures seen so far.
                        if(OnExceptionCall(ex, _i)) {
                            _i++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("AutoriserClotureExercice");
            }
        }

        /// <summary>
        /// Same forward, retry and rethrow pattern as the other methods. The name string below must
        /// match this method's name.
        /// </summary>
        public virtual SimpleBusinessResultV2 NotifierClotureExercice(ExternalContextV1 context, global::System.Guid entrepriseId, ExerciceV1 exercice) {
            BeforeCall("NotifierClotureExercice");
            try {
                for(var _i = 0; ; ) {
                    try {
                        // If InnerInterface itself throws when the base resolves it, the exception
                        // comes from this line inside the try block. That failure then goes
                        // through OnExceptionCall like any other.
                        return InnerInterface.NotifierClotureExercice(context, entrepriseId, exercice);
                    }
                    catch(global::System.Exception ex) {
                        if(OnExceptionCall(ex, _i)) {
                            _i++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("NotifierClotureExercice");
            }
        }

        /// <summary>
        /// Passes the flag repriseInfosExtraComptable through unchanged. This adapter makes no
        /// decision based on it.
        /// </summary>
        public virtual SimpleBusinessResultV2 NotifierClotureExerciceAvecChoixRepriseInformationsExtraComptables(ExternalContextV1 context, global::System.Guid entrepriseId, ExerciceV1 exercice, Boolean repriseInfosExtraComptable) {
            BeforeCall("NotifierClotureExerciceAvecChoixRepriseInformationsExtraComptables");
            try {
                for(var _i = 0; ; ) {
                    try {
                        return InnerInterface.NotifierClotureExerciceAvecChoixRepriseInformationsExtraComptables(context, entrepriseId, exercice, repriseInfosExtraComptable);
                    }
                    catch(global::System.Exception ex) {
                        if(OnExceptionCall(ex, _i)) {
                            _i++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // This long operation name is repeated verbatim here and in BeforeCall, and the
                // two must stay identical.
                AfterCall("NotifierClotureExerciceAvecChoixRepriseInformationsExtraComptables");
            }
        }

        /// <summary>
        /// The same single-exercice shape as NotifierClotureExercice. It forwards one exercice and
        /// returns the inner result.
        /// </summary>
        public virtual SimpleBusinessResultV2 NotifierDeclotureExercice(ExternalContextV1 context, global::System.Guid entrepriseId, ExerciceV1 exercice) {
            BeforeCall("NotifierDeclotureExercice");
            try {
                for(var _i = 0; ; ) {
                    try {
                        return InnerInterface.NotifierDeclotureExercice(context, entrepriseId, exercice);
                    }
                    catch(global::System.Exception ex) {
                        // A retry re-enters the loop body immediately. Any delay between attempts
                        // can only come from OnExceptionCall.
                        if(OnExceptionCall(ex, _i)) {
                            _i++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("NotifierDeclotureExercice");
            }
        }

        /// <summary>
        /// Forwards the exercice to InnerInterface and applies the same retry loop and
        /// finally-guarded AfterCall.
        /// </summary>
        public virtual SimpleBusinessResultV2 NotifierCreationExercice(ExternalContextV1 context, global::System.Guid entrepriseId, ExerciceV1 exercice) {
            BeforeCall("NotifierCreationExercice");
            try {
                for(var _i = 0; ; ) {
                    try {
                        return InnerInterface.NotifierCreationExercice(context, entrepriseId, exercice);
                    }
                    catch(global::System.Exception ex) {
                        if(OnExceptionCall(ex, _i)) {
                            _i++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("NotifierCreationExercice");
            }
        }

        /// <summary>
        /// Both exercice and newExercice are forwarded in that order. The adapter does not compare
        /// or validate them.
        /// </summary>
        public virtual SimpleBusinessResultV2 AutoriserModificationExercice(ExternalContextV1 context, global::System.Guid entrepriseId, ExerciceV1 exercice, ExerciceV1 newExercice) {
            BeforeCall("AutoriserModificationExercice");
            try {
                for(var _i = 0; ; ) {
                    try {
                        // The argument order matches the interface member. Swapping exercice and
                        // newExercice here would compile without error, because both are
                        // ExerciceV1.
                        return InnerInterface.AutoriserModificationExercice(context, entrepriseId, exercice, newExercice);
                    }
                    catch(global::System.Exception ex) {
                        if(OnExceptionCall(ex, _i)) {
                            _i++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("AutoriserModificationExercice");
            }
        }

        /// <summary>
        /// Single-exercice forward, with BeforeCall and AfterCall named after this method.
        /// </summary>
        public virtual SimpleBusinessResultV2 NotifierModificationExerciceCompta(ExternalContextV1 context, global::System.Guid entrepriseId, ExerciceV1 exercice) {
            BeforeCall("NotifierModificationExerciceCompta");
            try {
                for(var _i = 0; ; ) {
                    try {
                        return InnerInterface.NotifierModificationExerciceCompta(context, entrepriseId, exercice);
                    }
                    catch(global::System.Exception ex) {
                        if(OnExceptionCall(ex, _i)) {
                            _i++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("NotifierModificationExerciceCompta");
            }
        }

        /// <summary>
        /// Returns a SimpleBusinessResultV2 carrying a string, passed back unchanged from
        /// InnerInterface.
        /// </summary>
        public virtual SimpleBusinessResultV2<String> NotifierModificationExerciceComptaQuandUnSeulExercice(ExternalContextV1 context, global::System.Guid entrepriseId, ExerciceV1 exercice) {
            BeforeCall("NotifierModificationExerciceComptaQuandUnSeulExercice");
            try {
                for(var _i = 0; ; ) {
                    try {
                        return InnerInterface.NotifierModificationExerciceComptaQuandUnSeulExercice(context, entrepriseId, exercice);
                    }
                    catch(global::System.Exception ex) {
                        if(OnExceptionCall(ex, _i)) {
                            _i++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                // AfterCall runs here even when the catch block rethrows, because it sits in the
                // outer finally.
                AfterCall("NotifierModificationExerciceComptaQuandUnSeulExercice");
            }
        }

        /// <summary>
        /// Same wrapping as the other Autoriser methods, for a single exercice.
        /// </summary>
        public virtual SimpleBusinessResultV2 AutoriserSuppressionExercice(ExternalContextV1 context, global::System.Guid entrepriseId, ExerciceV1 exercice) {
            BeforeCall("AutoriserSuppressionExercice");
            try {
                for(var _i = 0; ; ) {
                    try {
                        // A repeated call after a failure sends the same request again. Whether
                        // that is acceptable for this operation is left to OnExceptionCall.
                        return InnerInterface.AutoriserSuppressionExercice(context, entrepriseId, exercice);
                    }
                    catch(global::System.Exception ex) {
                        if(OnExceptionCall(ex, _i)) {
                            _i++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("AutoriserSuppressionExercice");
            }
        }

        /// <summary>
        /// Forwards one exercice and returns the non-generic result.
        /// </summary>
        public virtual SimpleBusinessResultV2 NotifierSuppressionExerciceCompta(ExternalContextV1 context, global::System.Guid entrepriseId, ExerciceV1 exercice) {
            BeforeCall("NotifierSuppressionExerciceCompta");
            try {
                for(var _i = 0; ; ) {
                    try {
                        return InnerInterface.NotifierSuppressionExerciceCompta(context, entrepriseId, exercice);
                    }
                    catch(global::System.Exception ex) {
                        if(OnExceptionCall(ex, _i)) {
                            _i++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("NotifierSuppressionExerciceCompta");
            }
        }

        /// <summary>
        /// Same wrapping, with its own operation name for the before and after hooks.
        /// </summary>
        public virtual SimpleBusinessResultV2 NotifierModificationExerciceDefautCompta(ExternalContextV1 context, global::System.Guid entrepriseId, ExerciceV1 exercice) {
            BeforeCall("NotifierModificationExerciceDefautCompta");
            try {
                for(var _i = 0; ; ) {
                    try {
                        return InnerInterface.NotifierModificationExerciceDefautCompta(context, entrepriseId, exercice);
                    }
                    catch(global::System.Exception ex) {
                        if(OnExceptionCall(ex, _i)) {
                            _i++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("NotifierModificationExerciceDefautCompta");
            }
        }

        /// <summary>
        /// Takes a date instead of an exercice and returns the ExerciceV1 result from
        /// InnerInterface. The DateTime value is passed unchanged on every attempt.
        /// </summary>
        public virtual SimpleBusinessResultV2<ExerciceV1> DonnerExerciceSuivant(ExternalContextV1 context, global::System.Guid entrepriseId, global::System.DateTime dateFin) {
            BeforeCall("DonnerExerciceSuivant");
            try {
                for(var _i = 0; ; ) {
                    try {
                        return InnerInterface.DonnerExerciceSuivant(context, entrepriseId, dateFin);
                    }
                    catch(global::System.Exception ex) {
                        if(OnExceptionCall(ex, _i)) {
                            _i++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("DonnerExerciceSuivant");
            }
        }

        /// <summary>
        /// Mirrors DonnerExerciceSuivant, with dateRecherche forwarded as given.
        /// </summary>
        public virtual SimpleBusinessResultV2<ExerciceV1> DonnerExercicePrecedent(ExternalContextV1 context, global::System.Guid entrepriseId, global::System.DateTime dateRecherche) {
            BeforeCall("DonnerExercicePrecedent");
            try {
                for(var _i = 0; ; ) {
                    try {
                        return InnerInterface.DonnerExercicePrecedent(context, entrepriseId, dateRecherche);
                    }
                    catch(global::System.Exception ex) {
                        if(OnExceptionCall(ex, _i)) {
                            _i++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("DonnerExercicePrecedent");
            }
        }

        /// <summary>
        /// Forwards a whole list of exercices in one call. A retry resends the same list reference.
        /// </summary>
        public virtual SimpleBusinessResultV2 MettreAJourNbEcrituresEtMouvements(ExternalContextV1 context, global::System.Guid entrepriseId, List<ExerciceV1> lstExercices) {
            BeforeCall("MettreAJourNbEcrituresEtMouvements");
            try {
                for(var _i = 0; ; ) {
                    try {
                        return InnerInterface.MettreAJourNbEcrituresEtMouvements(context, entrepriseId, lstExercices);
                    }
                    catch(global::System.Exception ex) {
                        // When OnExceptionCall refuses a retry, the last exception is rethrown and
                        // the list result is not produced.
                        if(OnExceptionCall(ex, _i)) {
                            _i++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("MettreAJourNbEcrituresEtMouvements");
            }
        }

        /// <summary>
        /// The last operation, with the same pattern: the name goes to both hooks, the retry is
        /// decided by OnExceptionCall, and AfterCall runs in finally.
        /// </summary>
        public virtual SimpleBusinessResultV2 HarmoniserListeExercices(ExternalContextV1 context, global::System.Guid entrepriseId, List<ExerciceV1> listeExercices) {
            BeforeCall("HarmoniserListeExercices");
            try {
                for(var _i = 0; ; ) {
                    try {
                        // Returns the result of the first attempt that does not throw. The list
                        // listeExercices is handed over as the caller provided it.
                        return InnerInterface.HarmoniserListeExercices(context, entrepriseId, listeExercices);
                    }
                    catch(global::System.Exception ex) {
                        if(OnExceptionCall(ex, _i)) {
                            _i++;
                        } else {
                            throw;
                        }
                    }
                }
            }
            finally {
                AfterCall("HarmoniserListeExercices");
            }
        }
    }
}
