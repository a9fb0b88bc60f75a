/*
 * Exposes the ICalculAnalytiqueStreamingService contract to callers and forwards each of its five
 * operations, with the same arguments in the same order, to InnerInterface, which the
 * ServiceProxyBase base supplies over the ICalculAnalytiqueStreamingServiceDynamic_ForWCF
 * contract. Every method follows one fixed sequence. BeforeCall receives the operation name, a
 * retry loop wraps the forwarded call, and AfterCall runs in a finally block. When the call fails,
 * the exception and the number of failed attempts so far go to OnExceptionCall: a true answer
 * repeats the call, and a false answer rethrows the original exception. Each method keeps only its
 * own local attempt counter and adds no fields of its own.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques {
    using System;
    using System.Collections.Generic;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.ServiceModel;
    
    /// <summary>
    /// Classe CalculAnalytiqueStreamingServiceDynamic_ForWCF_Adapter
    /// </summary>
    public class CalculAnalytiqueStreamingServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ICalculAnalytiqueStreamingServiceDynamic_ForWCF>, ICalculAnalytiqueStreamingService {
        /// <summary>
        /// Constructeur de la classe CalculAnalytiqueStreamingServiceDynamic_ForWCF_Adapter
        /// </summary>
        /// <param name="endpointConfigurationName">End-point configuration name</param><param name="wcfFileConfig">Configuration file path</param><param name="context">Client context base</param><param name="serviceProvider">Service provider</param>
        public CalculAnalytiqueStreamingServiceDynamic_ForWCF_Adapter(System.String endpointConfigurationName, System.String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        /// Procédure d'implémentation de la méthode 'ChargerBalanceAnalytique'
        /// </summary>
        /// <param name="dossierId">Param dossierId - System.Guid</param><param name="dateDebut">Param dateDebut - System.DateTime</param><param name="dateFin">Param dateFin - System.DateTime</param><param name="situationId">Param situationId - System.Nullable`1[[System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]</param><param name="situationHarmonisationId">Param situationHarmonisationId - System.Nullable`1[[System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]</param><param name="exerciceReferenceSituationHarmonisationId">Param exerciceReferenceSituationHarmonisationId - System.Nullable`1[[System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]</param><param name="listeClasseEcriture">Param listeClasseEcriture - System.Collections.Generic.List`1[[Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale, Version=14.14.400.3, Culture=neutral, PublicKeyToken=null]]</param><param name="listeIntervalleCompte">Param listeIntervalleCompte - System.Collections.Generic.List`1[[Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail, Lanlavik.Compta.ComptaGenerale.ComptaGenerale, Version=14.14.400.3, Culture=neutral, PublicKeyToken=null]]</param><param name="compteLie">Param compteLie - System.Boolean</param>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneCalculAnalytique>> ChargerBalanceAnalytique(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.Nullable<System.Guid> situationId, System.Nullable<System.Guid> situationHarmonisationId, System.Nullable<System.Guid> exerciceReferenceSituationHarmonisationId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture> listeClasseEcriture, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail> listeIntervalleCompte, bool compteLie) {
            // BeforeCall sits outside the try block. If it throws, the forwarded call never runs
            // and AfterCall is not called either. The same literal is passed to AfterCall below,
            // so renaming the operation means changing both strings.
            this.BeforeCall("ChargerBalanceAnalytique");
            // Counts failed attempts for this invocation only. It is 0 on the first call, so after
            // two failures that OnExceptionCall chose to retry, the third attempt runs with numTry
            // at 2.
            int numTry = 0;
            // Left unassigned here. The later return still compiles because the loop can only be
            // left through the break that follows a successful assignment, or through a throw.
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneCalculAnalytique>> result;
            try {
                // The loop has no limit of its own. The number of attempts depends only on what
                // OnExceptionCall returns for each failure.
                while (true) {
                    try {
                        // Arguments pass through unchanged. situationId, situationHarmonisationId
                        // and exerciceReferenceSituationHarmonisationId are all Guid?, so swapping
                        // two of them here would still compile while sending values into the wrong
                        // slots. On a retry the same two List instances are passed again.
                        result = this.InnerInterface.ChargerBalanceAnalytique(dossierId, dateDebut, dateFin, situationId, situationHarmonisationId, exerciceReferenceSituationHarmonisationId, listeClasseEcriture, listeIntervalleCompte, compteLie);
                        // Reached only when the inner call returns without throwing. Whatever it
                        // returned, including null, becomes the result.
                        break;
                    }
                    catch (System.Exception ex_c) {
                        // Every exception type lands here. If OnExceptionCall returns true, the
                        // counter goes up and the loop calls again with the same arguments. If it
                        // returns false, the bare throw rethrows the original exception with its
                        // stack trace intact.
                        if (this.OnExceptionCall(ex_c, numTry)) numTry++;
                        else throw;
                    }
                }
            }
            finally {
                // Runs after a success and after a rethrow alike, so every BeforeCall that
                // returned normally is followed by exactly one AfterCall.
                this.AfterCall("ChargerBalanceAnalytique");
            }
            // Only reachable after the break, so result always holds the inner call's return
            // value.
            return result;
        }
        
        /// <summary>
        /// Procédure d'implémentation de la méthode 'ChargerCompteExploitationAnalytique'
        /// </summary>
        /// <param name="dossierId">Param dossierId - System.Guid</param><param name="dateDebut">Param dateDebut - System.DateTime</param><param name="dateFin">Param dateFin - System.DateTime</param><param name="situationHarmonisationId">Param situationHarmonisationId - System.Nullable`1[[System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]</param><param name="exerciceReferenceSituationHarmonisationId">Param exerciceReferenceSituationHarmonisationId - System.Nullable`1[[System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]</param><param name="listeClasseEcriture">Param listeClasseEcriture - System.Collections.Generic.List`1[[Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale, Version=14.14.400.3, Culture=neutral, PublicKeyToken=null]]</param><param name="listeIntervalleCompte">Param listeIntervalleCompte - System.Collections.Generic.List`1[[Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail, Lanlavik.Compta.ComptaGenerale.ComptaGenerale, Version=14.14.400.3, Culture=neutral, PublicKeyToken=null]]</param><param name="gererNonAffecte">Param gererNonAffecte - System.Boolean</param><param name="compteLie">Param compteLie - System.Boolean</param><param name="situationId">Param situationId - System.Nullable`1[[System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]</param>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneCalculCEA>> ChargerCompteExploitationAnalytique(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.Nullable<System.Guid> situationHarmonisationId, System.Nullable<System.Guid> exerciceReferenceSituationHarmonisationId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture> listeClasseEcriture, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail> listeIntervalleCompte, bool gererNonAffecte, bool compteLie, System.Nullable<System.Guid> situationId) {
            // Same BeforeCall, retry and AfterCall sequence as ChargerBalanceAnalytique, keyed on
            // this operation's name.
            this.BeforeCall("ChargerCompteExploitationAnalytique");
            // Restarts at 0 on every invocation, so failures never carry over from one call to the
            // next.
            int numTry = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneCalculCEA>> result;
            try {
                while (true) {
                    try {
                        // Ten arguments are forwarded unchanged. Unlike ChargerBalanceAnalytique,
                        // situationId comes last here. The two booleans gererNonAffecte and
                        // compteLie sit side by side, so swapping them would compile without any
                        // warning.
                        result = this.InnerInterface.ChargerCompteExploitationAnalytique(dossierId, dateDebut, dateFin, situationHarmonisationId, exerciceReferenceSituationHarmonisationId, listeClasseEcriture, listeIntervalleCompte, gererNonAffecte, compteLie, situationId);
                        break;
                    }
                    catch (System.Exception ex_c) {
                        // The count passed is the number of earlier failures of this invocation.
                        // For example, 1 means one attempt has already failed and been retried.
                        if (this.OnExceptionCall(ex_c, numTry)) numTry++;
                        else throw;
                    }
                }
            }
            finally {
                // Always runs once per invocation that got past BeforeCall, whether the loop ended
                // by break or by throw.
                this.AfterCall("ChargerCompteExploitationAnalytique");
            }
            // Returns the inner result exactly as received.
            return result;
        }
        
        /// <summary>
        /// Procédure d'implémentation de la méthode 'ChargerGrandLivreAnalytique'
        /// </summary>
        /// <param name="dossierId">Param dossierId - System.Guid</param><param name="dateDebut">Param dateDebut - System.DateTime</param><param name="dateFin">Param dateFin - System.DateTime</param><param name="listeClasseEcriture">Param listeClasseEcriture - System.Collections.Generic.List`1[[Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale, Version=14.14.400.3, Culture=neutral, PublicKeyToken=null]]</param><param name="listeIntervalleCompte">Param listeIntervalleCompte - System.Collections.Generic.List`1[[Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail, Lanlavik.Compta.ComptaGenerale.ComptaGenerale, Version=14.14.400.3, Culture=neutral, PublicKeyToken=null]]</param><param name="compteLie">Param compteLie - System.Boolean</param><param name="situationId">Param situationId - System.Nullable`1[[System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]</param>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneCalculAnalytique>> ChargerGrandLivreAnalytique(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture> listeClasseEcriture, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail> listeIntervalleCompte, bool compteLie, System.Nullable<System.Guid> situationId) {
            // Same wrapping pattern, keyed on "ChargerGrandLivreAnalytique".
            this.BeforeCall("ChargerGrandLivreAnalytique");
            int numTry = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneCalculAnalytique>> result;
            try {
                while (true) {
                    try {
                        // Seven arguments are forwarded. This operation takes no harmonisation
                        // ids, and situationId is the last parameter.
                        result = this.InnerInterface.ChargerGrandLivreAnalytique(dossierId, dateDebut, dateFin, listeClasseEcriture, listeIntervalleCompte, compteLie, situationId);
                        break;
                    }
                    catch (System.Exception ex_c) {
                        // A false answer from OnExceptionCall ends the loop at once by rethrowing.
                        // A true answer retries with identical arguments.
                        if (this.OnExceptionCall(ex_c, numTry)) numTry++;
                        else throw;
                    }
                }
            }
            finally {
                // Paired with the BeforeCall above by the same name literal.
                this.AfterCall("ChargerGrandLivreAnalytique");
            }
            return result;
        }
        
        /// <summary>
        /// Procédure d'implémentation de la méthode 'ChargerBalanceAnalytiquePourConsultation'
        /// </summary>
        /// <param name="filtre">Param filtre - Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.FiltreBalanceAna</param>
        public virtual Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAnaResultat ChargerBalanceAnalytiquePourConsultation(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.FiltreBalanceAna filtre) {
            // Same wrapping pattern for the single-filter consultation operation.
            this.BeforeCall("ChargerBalanceAnalytiquePourConsultation");
            int numTry = 0;
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAnaResultat result;
            try {
                while (true) {
                    try {
                        // The whole query travels in one filtre argument, which is passed again
                        // unchanged on each retry.
                        result = this.InnerInterface.ChargerBalanceAnalytiquePourConsultation(filtre);
                        break;
                    }
                    catch (System.Exception ex_c) {
                        // Retry decision as in the other methods: true increments numTry and
                        // loops, false rethrows.
                        if (this.OnExceptionCall(ex_c, numTry)) numTry++;
                        else throw;
                    }
                }
            }
            finally {
                // Runs before control returns to the caller, on success or failure.
                this.AfterCall("ChargerBalanceAnalytiquePourConsultation");
            }
            return result;
        }
        
        /// <summary>
        /// Procédure d'implémentation de la méthode 'ChargerBalanceAnalytiqueAvecFiltreAvance'
        /// </summary>
        /// <param name="filtre">Param filtre - Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.FiltreBalanceAnalytiqueAvance</param>
        public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerBalanceAnalytiqueAvecFiltreAvance(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.FiltreBalanceAnalytiqueAvance filtre) {
            // Same wrapping pattern, but this operation returns a StreamResponse instead of a
            // BusinessResult.
            this.BeforeCall("ChargerBalanceAnalytiqueAvecFiltreAvance");
            int numTry = 0;
            Lanlavik.ServiceModel.Streaming.StreamResponse result;
            try {
                while (true) {
                    try {
                        // The StreamResponse is taken as returned. The adapter neither reads it
                        // nor closes it, so the caller receives it untouched.
                        result = this.InnerInterface.ChargerBalanceAnalytiqueAvecFiltreAvance(filtre);
                        break;
                    }
                    catch (System.Exception ex_c) {
                        // A retry here issues a new inner call. No response object from a failed
                        // attempt is kept.
                        if (this.OnExceptionCall(ex_c, numTry)) numTry++;
                        else throw;
                    }
                }
            }
            finally {
                // Because this finally runs before the method returns, AfterCall is called before
                // the caller has a chance to consume any content of the returned stream.
                this.AfterCall("ChargerBalanceAnalytiqueAvecFiltreAvance");
            }
            // The caller takes over the returned StreamResponse.
            return result;
        }
    }
}
