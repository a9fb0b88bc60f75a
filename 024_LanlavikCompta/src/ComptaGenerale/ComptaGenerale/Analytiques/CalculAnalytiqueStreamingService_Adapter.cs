/*
 * Receives calls on the ICalculAnalytiqueStreamingServiceDynamic_ForWCF contract and forwards each
 * one, with identical arguments in identical order, to InnerInterface, which the
 * StandardServiceStubBase base supplies over the ICalculAnalytiqueStreamingService contract. It is
 * the mirror image of the adapter that goes from the plain contract to the _ForWCF one: same five
 * operations, same signatures. It declares no constructor, so it is built through the base class's
 * parameterless constructor. Each method brackets the forwarded call between BeforeCall and a
 * finally-guarded AfterCall, and lets OnExceptionCall decide on each failure whether to try again
 * or rethrow.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques {
    using System;
    using System.Collections.Generic;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.ServiceModel;
    
    /// <summary>
    /// Classe CalculAnalytiqueStreamingService_Adapter
    /// </summary>
    public class CalculAnalytiqueStreamingService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<ICalculAnalytiqueStreamingService>, ICalculAnalytiqueStreamingServiceDynamic_ForWCF {
        
        /// <summary>
        /// Procédure d'implémentation de la méthode 'ChargerBalanceAnalytique'
        /// </summary>
        /// <param name="dossierId">Param dossierId - System.Guid</param><param name="dateDebut">Param dateDebut - System.DateTime</param><param name="dateFin">Param dateFin - System.DateTime</param><param name="situationId">Param situationId - System.Nullable`1[[System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]</param><param name="situationHarmonisationId">Param situationHarmonisationId - System.Nullable`1[[System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]</param><param name="exerciceReferenceSituationHarmonisationId">Param exerciceReferenceSituationHarmonisationId - System.Nullable`1[[System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]</param><param name="listeClasseEcriture">Param listeClasseEcriture - System.Collections.Generic.List`1[[Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale, Version=14.14.400.3, Culture=neutral, PublicKeyToken=null]]</param><param name="listeIntervalleCompte">Param listeIntervalleCompte - System.Collections.Generic.List`1[[Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail, Lanlavik.Compta.ComptaGenerale.ComptaGenerale, Version=14.14.400.3, Culture=neutral, PublicKeyToken=null]]</param><param name="compteLie">Param compteLie - System.Boolean</param>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneCalculAnalytique>> ChargerBalanceAnalytique(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.Nullable<System.Guid> situationId, System.Nullable<System.Guid> situationHarmonisationId, System.Nullable<System.Guid> exerciceReferenceSituationHarmonisationId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture> listeClasseEcriture, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail> listeIntervalleCompte, bool compteLie) {
            // Called before the try block. An exception here skips both the forwarded call and
            // AfterCall. The name literal must stay in step with the one passed to AfterCall.
            this.BeforeCall("ChargerBalanceAnalytique");
            // Number of failed attempts so far in this invocation, starting at 0.
            int numTry = 0;
            // Assigned only inside the loop. The compiler accepts the return because the loop
            // exits only via break after assignment or via throw.
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneCalculAnalytique>> result;
            try {
                // Ends only through the break after a successful call or through the rethrow
                // below. There is no attempt limit in this method.
                while (true) {
                    try {
                        // Nine arguments pass through in order. Three of them are Guid?, so their
                        // relative order is not checked by the compiler and must match the target
                        // signature by position.
                        result = this.InnerInterface.ChargerBalanceAnalytique(dossierId, dateDebut, dateFin, situationId, situationHarmonisationId, exerciceReferenceSituationHarmonisationId, listeClasseEcriture, listeIntervalleCompte, compteLie);
                        // Leaves the loop with result set to whatever the inner call returned,
                        // null included.
                        break;
                    }
                    catch (System.Exception ex_c) {
                        // On true, the counter rises and the same arguments are sent again. On
                        // false, throw; rethrows the caught exception without resetting its stack
                        // trace.
                        if (this.OnExceptionCall(ex_c, numTry)) numTry++;
                        else throw;
                    }
                }
            }
            finally {
                // Guarantees that AfterCall follows every BeforeCall that completed, whether the
                // call succeeded or finally failed.
                this.AfterCall("ChargerBalanceAnalytique");
            }
            // The inner result goes back to the caller unchanged.
            return result;
        }
        
        /// <summary>
        /// Procédure d'implémentation de la méthode 'ChargerCompteExploitationAnalytique'
        /// </summary>
        /// <param name="dossierId">Param dossierId - System.Guid</param><param name="dateDebut">Param dateDebut - System.DateTime</param><param name="dateFin">Param dateFin - System.DateTime</param><param name="situationHarmonisationId">Param situationHarmonisationId - System.Nullable`1[[System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]</param><param name="exerciceReferenceSituationHarmonisationId">Param exerciceReferenceSituationHarmonisationId - System.Nullable`1[[System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]</param><param name="listeClasseEcriture">Param listeClasseEcriture - System.Collections.Generic.List`1[[Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale, Version=14.14.400.3, Culture=neutral, PublicKeyToken=null]]</param><param name="listeIntervalleCompte">Param listeIntervalleCompte - System.Collections.Generic.List`1[[Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail, Lanlavik.Compta.ComptaGenerale.ComptaGenerale, Version=14.14.400.3, Culture=neutral, PublicKeyToken=null]]</param><param name="gererNonAffecte">Param gererNonAffecte - System.Boolean</param><param name="compteLie">Param compteLie - System.Boolean</param><param name="situationId">Param situationId - System.Nullable`1[[System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]</param>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneCalculCEA>> ChargerCompteExploitationAnalytique(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.Nullable<System.Guid> situationHarmonisationId, System.Nullable<System.Guid> exerciceReferenceSituationHarmonisationId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture> listeClasseEcriture, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail> listeIntervalleCompte, bool gererNonAffecte, bool compteLie, System.Nullable<System.Guid> situationId) {
            // Same bracketing for "ChargerCompteExploitationAnalytique".
            this.BeforeCall("ChargerCompteExploitationAnalytique");
            // Local to this invocation, so concurrent or later calls each start at 0.
            int numTry = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneCalculCEA>> result;
            try {
                while (true) {
                    try {
                        // Ten arguments forwarded unchanged. situationId is last here, and the
                        // booleans gererNonAffecte and compteLie are adjacent, so their order must
                        // be kept by hand.
                        result = this.InnerInterface.ChargerCompteExploitationAnalytique(dossierId, dateDebut, dateFin, situationHarmonisationId, exerciceReferenceSituationHarmonisationId, listeClasseEcriture, listeIntervalleCompte, gererNonAffecte, compteLie, situationId);
                        break;
                    }
                    catch (System.Exception ex_c) {
                        // The attempt number passed is the count of previous failures. For
                        // example, after the first failure it is 0, and after a retried second
                        // failure it is 1.
                        if (this.OnExceptionCall(ex_c, numTry)) numTry++;
                        else throw;
                    }
                }
            }
            finally {
                // Runs once per invocation regardless of how many retries happened.
                this.AfterCall("ChargerCompteExploitationAnalytique");
            }
            // Returned as received from the inner implementation.
            return result;
        }
        
        /// <summary>
        /// Procédure d'implémentation de la méthode 'ChargerGrandLivreAnalytique'
        /// </summary>
        /// <param name="dossierId">Param dossierId - System.Guid</param><param name="dateDebut">Param dateDebut - System.DateTime</param><param name="dateFin">Param dateFin - System.DateTime</param><param name="listeClasseEcriture">Param listeClasseEcriture - System.Collections.Generic.List`1[[Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale, Version=14.14.400.3, Culture=neutral, PublicKeyToken=null]]</param><param name="listeIntervalleCompte">Param listeIntervalleCompte - System.Collections.Generic.List`1[[Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail, Lanlavik.Compta.ComptaGenerale.ComptaGenerale, Version=14.14.400.3, Culture=neutral, PublicKeyToken=null]]</param><param name="compteLie">Param compteLie - System.Boolean</param><param name="situationId">Param situationId - System.Nullable`1[[System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]</param>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneCalculAnalytique>> ChargerGrandLivreAnalytique(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture> listeClasseEcriture, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail> listeIntervalleCompte, bool compteLie, System.Nullable<System.Guid> situationId) {
            // Same bracketing for "ChargerGrandLivreAnalytique".
            this.BeforeCall("ChargerGrandLivreAnalytique");
            int numTry = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneCalculAnalytique>> result;
            try {
                while (true) {
                    try {
                        // Seven arguments, with situationId last and no harmonisation ids. The two
                        // List arguments are the same instances on every attempt.
                        result = this.InnerInterface.ChargerGrandLivreAnalytique(dossierId, dateDebut, dateFin, listeClasseEcriture, listeIntervalleCompte, compteLie, situationId);
                        break;
                    }
                    catch (System.Exception ex_c) {
                        // Decision on retry versus rethrow rests entirely with OnExceptionCall.
                        if (this.OnExceptionCall(ex_c, numTry)) numTry++;
                        else throw;
                    }
                }
            }
            finally {
                // Called after both a successful forward and a final rethrow.
                this.AfterCall("ChargerGrandLivreAnalytique");
            }
            // Returns the inner result unchanged.
            return result;
        }
        
        /// <summary>
        /// Procédure d'implémentation de la méthode 'ChargerBalanceAnalytiquePourConsultation'
        /// </summary>
        /// <param name="filtre">Param filtre - Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.FiltreBalanceAna</param>
        public virtual Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAnaResultat ChargerBalanceAnalytiquePourConsultation(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.FiltreBalanceAna filtre) {
            // Same bracketing for the filter-based consultation operation.
            this.BeforeCall("ChargerBalanceAnalytiquePourConsultation");
            int numTry = 0;
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAnaResultat result;
            try {
                while (true) {
                    try {
                        // The single filtre argument is forwarded as is, and again on each retry.
                        result = this.InnerInterface.ChargerBalanceAnalytiquePourConsultation(filtre);
                        break;
                    }
                    catch (System.Exception ex_c) {
                        // A true answer loops back to the forwarded call. A false answer rethrows
                        // the original exception.
                        if (this.OnExceptionCall(ex_c, numTry)) numTry++;
                        else throw;
                    }
                }
            }
            finally {
                // Always follows the BeforeCall above.
                this.AfterCall("ChargerBalanceAnalytiquePourConsultation");
            }
            // The consultation result is returned unchanged.
            return result;
        }
        
        /// <summary>
        /// Procédure d'implémentation de la méthode 'ChargerBalanceAnalytiqueAvecFiltreAvance'
        /// </summary>
        /// <param name="filtre">Param filtre - Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.FiltreBalanceAnalytiqueAvance</param>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerBalanceAnalytiqueAvecFiltreAvance(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.FiltreBalanceAnalytiqueAvance filtre) {
            // Same bracketing for the operation that returns a StreamResponse.
            this.BeforeCall("ChargerBalanceAnalytiqueAvecFiltreAvance");
            int numTry = 0;
            Lanlavik.ServiceModel.Streaming.StreamResponse result;
            try {
                while (true) {
                    try {
                        // The StreamResponse from the inner implementation is kept without being
                        // read or wrapped.
                        result = this.InnerInterface.ChargerBalanceAnalytiqueAvecFiltreAvance(filtre);
                        break;
                    }
                    catch (System.Exception ex_c) {
                        // Each retry asks the inner implementation for a new response.
                        if (this.OnExceptionCall(ex_c, numTry)) numTry++;
                        else throw;
                    }
                }
            }
            finally {
                // Runs before the caller receives the response and before anything reads the
                // stream.
                this.AfterCall("ChargerBalanceAnalytiqueAvecFiltreAvance");
            }
            // Ownership of the StreamResponse passes to the caller.
            return result;
        }
    }
}
