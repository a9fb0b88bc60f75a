#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices {
    using System;
    using Lanlavik.Data;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
    using Lanlavik.Progiciel.Data.Treatment;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
    
    
    /// <summary>
    /// The base stub, typed on IClotureService, supplies InnerInterface and the BeforeCall,
    /// AfterCall and OnExceptionCall hooks that every method here uses. The class declares no
    /// fields of its own, so any state shared between calls lives in that base. Every method is
    /// virtual, so a subclass can replace the handling of one operation while the others keep the
    /// shared pattern.
    /// </summary>
    public class ClotureService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IClotureService>, IClotureServiceDynamic_ForWCF {
        
        /// <summary>
        /// This is the template that every method below repeats: one BeforeCall and AfterCall
        /// bracket around a loop of attempts. Worked trace: the inner call throws twice and then
        /// succeeds. OnExceptionCall sees num 0 and then 1 and returns true both times, so num
        /// reaches 2. The third attempt returns and breaks, and AfterCall runs once.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AnnulerClotureProvisoire(System.Guid dossierId, System.Guid exerciceId) {
            // BeforeCall sits outside the try, so if it throws, neither the inner call nor
            // AfterCall happens. The string passed is the method's own name and is repeated in the
            // matching AfterCall, so renaming or adding a method means keeping both strings in
            // step by hand.
            this.BeforeCall("AnnulerClotureProvisoire");
            int num;
            Lanlavik.Data.BusinessResult returnValue;
            try {
                // num counts the failed attempts already handed to OnExceptionCall. It is 0 for
                // the first failure and is raised only after the hook agrees to try again, so the
                // hook never sees the count of the attempt that is still running.
                num = 0;
                // The loop has no bound of its own. It ends only at the break after a successful
                // inner call or at the rethrow, so any limit on the number of attempts comes from
                // what OnExceptionCall returns.
                for (
                ; ; 
                ) {
                    try {
                        // Both Guids go to the inner member unchanged on every attempt. The
                        // returned BusinessResult is taken as is, so a failure reported inside the
                        // result rather than thrown as an exception is never retried by this loop.
                        returnValue = this.InnerInterface.AnnulerClotureProvisoire(dossierId, exerciceId);
                        // The loop can be left normally only through this break, which comes after
                        // the assignment, so returnValue is always set by the time the return
                        // after the finally is reached.
                        break;
                    }
                    catch (System.Exception exception) {
                        // Every exception type is caught here and passed along with the current
                        // count, for example 0 on the first failure. A true answer leads to one
                        // more attempt with the same arguments.
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                        }
                        else {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace intact. The finally below still runs before the exception
                            // leaves the method.
                            throw ;
                        }
                    }
                }
            }
            finally {
                // Runs once per public call, after the last attempt, whether the method returns or
                // the exception propagates. A call that is retried three times therefore still
                // produces one BeforeCall and one AfterCall, not one per attempt.
                this.AfterCall("AnnulerClotureProvisoire");
            }
            // Reached only after a successful attempt, so the caller gets exactly the
            // BusinessResult that the inner implementation produced on that attempt, and nothing
            // from the failed ones.
            return returnValue;
        }
        
        /// <summary>
        /// paramCloture is a reference, and the same object is handed to every attempt. If a failed
        /// attempt changed it before throwing, the retry sees those changes, because nothing here
        /// makes a fresh copy between attempts.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult FinaliserCloture(System.Guid dossierId, System.Guid exerciceId, ClotureParam paramCloture) {
            this.BeforeCall("FinaliserCloture");
            int num;
            Lanlavik.Data.BusinessResult returnValue;
            try {
                num = 0;
                for (
                ; ; 
                ) {
                    try {
                        returnValue = this.InnerInterface.FinaliserCloture(dossierId, exerciceId, paramCloture);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("FinaliserCloture");
            }
            return returnValue;
        }
        
        /// <summary>
        /// Same sequence as AnnulerClotureProvisoire with the same two Guid arguments. Only the
        /// inner member called and the name given to the hooks differ.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult FinaliserClotureProvisoire(System.Guid dossierId, System.Guid exerciceId) {
            this.BeforeCall("FinaliserClotureProvisoire");
            int num;
            Lanlavik.Data.BusinessResult returnValue;
            try {
                num = 0;
                for (
                ; ; 
                ) {
                    try {
                        returnValue = this.InnerInterface.FinaliserClotureProvisoire(dossierId, exerciceId);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                        }
                        else {
                            // If OnExceptionCall answers false on the very first failure, num is
                            // still 0, the exception leaves at once after a single attempt, and
                            // AfterCall still runs on the way out.
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("FinaliserClotureProvisoire");
            }
            return returnValue;
        }
        
        /// <summary>
        /// exerciceSuivantId is nullable and is forwarded as is, null included. This layer neither
        /// checks it nor supplies a default. Unlike most methods here, it takes no dossier
        /// identifier, only the parameters object and that optional Guid.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult VerifierCoherenceClotureParam(ClotureParam paramCloture, System.Nullable<System.Guid> exerciceSuivantId) {
            this.BeforeCall("VerifierCoherenceClotureParam");
            int num;
            Lanlavik.Data.BusinessResult returnValue;
            try {
                num = 0;
                for (
                ; ; 
                ) {
                    try {
                        returnValue = this.InnerInterface.VerifierCoherenceClotureParam(paramCloture, exerciceSuivantId);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("VerifierCoherenceClotureParam");
            }
            return returnValue;
        }
        
        /// <summary>
        /// The BusinessResult&lt;bool&gt; is returned untouched. The adapter never reads its value,
        /// so the bool plays no part in the retry decision. etapesAFaire is an enum value and is
        /// passed through without any range check.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> EstPossibleLancerCloture(System.Guid dossierId, System.Guid exerciceId, EtapeProcessusCloture etapesAFaire, ClotureParam paramCloture) {
            this.BeforeCall("EstPossibleLancerCloture");
            int num;
            Lanlavik.Data.BusinessResult<bool> returnValue;
            try {
                num = 0;
                for (
                ; ; 
                ) {
                    try {
                        returnValue = this.InnerInterface.EstPossibleLancerCloture(dossierId, exerciceId, etapesAFaire, paramCloture);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EstPossibleLancerCloture");
            }
            return returnValue;
        }
        
        /// <summary>
        /// Takes a whole ClotureEtatProcessus object rather than identifiers. The same instance
        /// goes to every attempt, so the inner implementation receives the caller's object and not
        /// a copy.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult CreerEtatProcessusCloture(ClotureEtatProcessus etatProcessusCloture) {
            this.BeforeCall("CreerEtatProcessusCloture");
            int num;
            Lanlavik.Data.BusinessResult returnValue;
            try {
                num = 0;
                for (
                ; ; 
                ) {
                    try {
                        returnValue = this.InnerInterface.CreerEtatProcessusCloture(etatProcessusCloture);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("CreerEtatProcessusCloture");
            }
            return returnValue;
        }
        
        /// <summary>
        /// The BusinessResult&lt;ClotureEtatProcessus&gt; from the inner implementation is passed
        /// back as the same reference. No null check or copy is made at this layer, so callers must
        /// handle whatever the inner code produced.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ClotureEtatProcessus> DonnerEtatProcessusCloture(System.Guid dossierId, System.Guid exerciceId) {
            this.BeforeCall("DonnerEtatProcessusCloture");
            int num;
            Lanlavik.Data.BusinessResult<ClotureEtatProcessus> returnValue;
            try {
                num = 0;
                for (
                ; ; 
                ) {
                    try {
                        returnValue = this.InnerInterface.DonnerEtatProcessusCloture(dossierId, exerciceId);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("DonnerEtatProcessusCloture");
            }
            return returnValue;
        }
        
        /// <summary>
        /// The hook name matches the method name exactly, which here has no Cloture suffix unlike
        /// its neighbours. The hooks always receive the method's own name rather than a shared
        /// prefix.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MettreAJourEtatProcessus(ClotureEtatProcessus etatProcessusCloture) {
            this.BeforeCall("MettreAJourEtatProcessus");
            int num;
            Lanlavik.Data.BusinessResult returnValue;
            try {
                num = 0;
                for (
                ; ; 
                ) {
                    try {
                        returnValue = this.InnerInterface.MettreAJourEtatProcessus(etatProcessusCloture);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("MettreAJourEtatProcessus");
            }
            return returnValue;
        }
        
        /// <summary>
        /// Worked trace for a lasting failure: OnExceptionCall returns true for num 0 and false for
        /// num 1. The inner call runs twice, the second exception is rethrown to the caller, and
        /// AfterCall runs exactly once.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerEtatProcessusCloture(System.Guid dossierId, System.Guid exerciceId) {
            this.BeforeCall("SupprimerEtatProcessusCloture");
            int num;
            Lanlavik.Data.BusinessResult returnValue;
            try {
                num = 0;
                for (
                ; ; 
                ) {
                    try {
                        returnValue = this.InnerInterface.SupprimerEtatProcessusCloture(dossierId, exerciceId);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerEtatProcessusCloture");
            }
            return returnValue;
        }
        
        /// <summary>
        /// Takes only dossierId, and that single Guid is resent unchanged on every attempt. The
        /// result type is the same BusinessResult&lt;ClotureEtatProcessus&gt; as
        /// DonnerEtatProcessusCloture, handed back without inspection.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ClotureEtatProcessus> ExisteProcessusCloture(System.Guid dossierId) {
            this.BeforeCall("ExisteProcessusCloture");
            int num;
            Lanlavik.Data.BusinessResult<ClotureEtatProcessus> returnValue;
            try {
                num = 0;
                for (
                ; ; 
                ) {
                    try {
                        returnValue = this.InnerInterface.ExisteProcessusCloture(dossierId);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ExisteProcessusCloture");
            }
            return returnValue;
        }
        
        /// <summary>
        /// codeUtilisateur and nomMachineUtilisateur are forwarded unchanged, with null or empty
        /// strings included, because this layer does no argument checks before the inner call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ClotureEtatProcessus> ExisteProcessusClotureEnContexteReprise(System.Guid dossierId, string codeUtilisateur, string nomMachineUtilisateur) {
            this.BeforeCall("ExisteProcessusClotureEnContexteReprise");
            int num;
            Lanlavik.Data.BusinessResult<ClotureEtatProcessus> returnValue;
            try {
                num = 0;
                for (
                ; ; 
                ) {
                    try {
                        returnValue = this.InnerInterface.ExisteProcessusClotureEnContexteReprise(dossierId, codeUtilisateur, nomMachineUtilisateur);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ExisteProcessusClotureEnContexteReprise");
            }
            return returnValue;
        }
        
        /// <summary>
        /// Has no parameters, so every attempt makes an identical call. The list inside the
        /// returned result comes straight from the inner implementation and is neither copied nor
        /// filtered here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ClotureEtatProcessus>> ChargerListeEtatProcessusCloture() {
            this.BeforeCall("ChargerListeEtatProcessusCloture");
            int num;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ClotureEtatProcessus>> returnValue;
            try {
                num = 0;
                for (
                ; ; 
                ) {
                    try {
                        returnValue = this.InnerInterface.ChargerListeEtatProcessusCloture();
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ChargerListeEtatProcessusCloture");
            }
            return returnValue;
        }
        
        /// <summary>
        /// appelant is a ModuleAppelant enum value, forwarded unchanged together with the two
        /// identifiers. The adapter attaches no meaning to which module is named.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerEcrituresANouveaux(System.Guid dossierId, System.Guid exerciceDeclotureId, ModuleAppelant appelant) {
            this.BeforeCall("SupprimerEcrituresANouveaux");
            int num;
            Lanlavik.Data.BusinessResult returnValue;
            try {
                num = 0;
                for (
                ; ; 
                ) {
                    try {
                        returnValue = this.InnerInterface.SupprimerEcrituresANouveaux(dossierId, exerciceDeclotureId, appelant);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerEcrituresANouveaux");
            }
            return returnValue;
        }
        
        /// <summary>
        /// Same two-Guid shape as SupprimerEcrituresANouveaux without the calling-module argument.
        /// The identifiers are resent as they are on each retry.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerEcrituresExtourne(System.Guid dossierId, System.Guid exerciceDeclotureId) {
            this.BeforeCall("SupprimerEcrituresExtourne");
            int num;
            Lanlavik.Data.BusinessResult returnValue;
            try {
                num = 0;
                for (
                ; ; 
                ) {
                    try {
                        returnValue = this.InnerInterface.SupprimerEcrituresExtourne(dossierId, exerciceDeclotureId);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerEcrituresExtourne");
            }
            return returnValue;
        }
        
        /// <summary>
        /// Both lists and the epurerPC flag reach the inner implementation as the same references
        /// on each attempt. The adapter never reads, copies or empties the lists, so how an empty
        /// or null list is treated is decided by the inner code alone.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> SupprimerComptesNonUtilises(System.Guid dossierId, System.Collections.Generic.List<string> listeComptesExclus, System.Collections.Generic.List<System.Guid> listeCompteATraiter, bool epurerPC) {
            this.BeforeCall("SupprimerComptesNonUtilises");
            int num;
            Lanlavik.Data.BusinessResult<bool> returnValue;
            try {
                num = 0;
                for (
                ; ; 
                ) {
                    try {
                        returnValue = this.InnerInterface.SupprimerComptesNonUtilises(dossierId, listeComptesExclus, listeCompteATraiter, epurerPC);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerComptesNonUtilises");
            }
            return returnValue;
        }
        
        /// <summary>
        /// Forwards four arguments, two of them lists of CodeActivite. The list returned inside the
        /// result is whatever the inner implementation built; nothing here merges it with or
        /// compares it to the input lists.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CodeActivite>> SupprimerListeActivitesNonUtilisees(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<CodeActivite> listeActiUtiliseesDelphi, System.Collections.Generic.List<CodeActivite> listeActiSupprimeesExoN) {
            this.BeforeCall("SupprimerListeActivitesNonUtilisees");
            int num;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CodeActivite>> returnValue;
            try {
                num = 0;
                for (
                ; ; 
                ) {
                    try {
                        returnValue = this.InnerInterface.SupprimerListeActivitesNonUtilisees(dossierId, exerciceId, listeActiUtiliseesDelphi, listeActiSupprimeesExoN);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("SupprimerListeActivitesNonUtilisees");
            }
            return returnValue;
        }
        
        /// <summary>
        /// Takes three Guids of the same type. Their order in the call below matches the declared
        /// order, and since nothing here tells them apart, a swap at a call site would pass through
        /// unnoticed.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult HarmoniserPCPourDecloture(System.Guid dossierId, System.Guid exerciceDeclotureId, System.Guid exerciceN1Id) {
            this.BeforeCall("HarmoniserPCPourDecloture");
            int num;
            Lanlavik.Data.BusinessResult returnValue;
            try {
                num = 0;
                for (
                ; ; 
                ) {
                    try {
                        returnValue = this.InnerInterface.HarmoniserPCPourDecloture(dossierId, exerciceDeclotureId, exerciceN1Id);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("HarmoniserPCPourDecloture");
            }
            return returnValue;
        }
        
        /// <summary>
        /// The three booleans are forwarded in their declared order. Like the Guids, they share a
        /// type, so mixing them up at a call site would not be caught by this layer.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> DecloturerExercice(System.Guid dossierId, System.Guid exerciceDeclotureId, bool supprimerANouveaux, bool supprimerExtournes, bool supprimerSituationHarmonisation) {
            this.BeforeCall("DecloturerExercice");
            int num;
            Lanlavik.Data.BusinessResult<bool> returnValue;
            try {
                num = 0;
                for (
                ; ; 
                ) {
                    try {
                        returnValue = this.InnerInterface.DecloturerExercice(dossierId, exerciceDeclotureId, supprimerANouveaux, supprimerExtournes, supprimerSituationHarmonisation);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("DecloturerExercice");
            }
            return returnValue;
        }
        
        /// <summary>
        /// codeCollaborateur is a plain string forwarded with the two identifiers. The adapter does
        /// not validate it, and a null value would reach the inner member as is.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult DecloturerEmpruntContrat(System.Guid dossierId, System.Guid exerciceDeclotureId, string codeCollaborateur) {
            this.BeforeCall("DecloturerEmpruntContrat");
            int num;
            Lanlavik.Data.BusinessResult returnValue;
            try {
                num = 0;
                for (
                ; ; 
                ) {
                    try {
                        returnValue = this.InnerInterface.DecloturerEmpruntContrat(dossierId, exerciceDeclotureId, codeCollaborateur);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("DecloturerEmpruntContrat");
            }
            return returnValue;
        }
        
        /// <summary>
        /// rapportTraitement is a TreatmentReport from the treatment namespace imported at the top.
        /// It is forwarded without inspection, and the same instance is reused if the call is
        /// retried.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterRapportTraitement(TreatmentReport rapportTraitement) {
            this.BeforeCall("AjouterRapportTraitement");
            int num;
            Lanlavik.Data.BusinessResult returnValue;
            try {
                num = 0;
                for (
                ; ; 
                ) {
                    try {
                        returnValue = this.InnerInterface.AjouterRapportTraitement(rapportTraitement);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("AjouterRapportTraitement");
            }
            return returnValue;
        }
        
        /// <summary>
        /// Returns BusinessResult&lt;bool&gt;, and the flag inside is not read here. The two Guids
        /// are forwarded in the same order as in the other dossier and exercise methods.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ResultatNecessiteFiscalGestion(System.Guid dossierId, System.Guid exerciceId) {
            this.BeforeCall("ResultatNecessiteFiscalGestion");
            int num;
            Lanlavik.Data.BusinessResult<bool> returnValue;
            try {
                num = 0;
                for (
                ; ; 
                ) {
                    try {
                        returnValue = this.InnerInterface.ResultatNecessiteFiscalGestion(dossierId, exerciceId);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ResultatNecessiteFiscalGestion");
            }
            return returnValue;
        }
        
        /// <summary>
        /// Returns a plain BusinessResult with no value. Any refusal by the inner code that comes
        /// back in the result, rather than as an exception, reaches the caller after a single
        /// attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult GCGIAutoriseClotureExercice(System.Guid dossierId, System.Guid exerciceId) {
            this.BeforeCall("GCGIAutoriseClotureExercice");
            int num;
            Lanlavik.Data.BusinessResult returnValue;
            try {
                num = 0;
                for (
                ; ; 
                ) {
                    try {
                        returnValue = this.InnerInterface.GCGIAutoriseClotureExercice(dossierId, exerciceId);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("GCGIAutoriseClotureExercice");
            }
            return returnValue;
        }
        
        /// <summary>
        /// This is the last wrapped operation. Any further operation added here would follow the
        /// same shape, with its own name passed to both BeforeCall and AfterCall and the inner call
        /// wrapped in the retry loop.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> VerifierSoldesComptesResultat(System.Guid dossierId, System.Guid exerciceId) {
            this.BeforeCall("VerifierSoldesComptesResultat");
            int num;
            Lanlavik.Data.BusinessResult<bool> returnValue;
            try {
                num = 0;
                for (
                ; ; 
                ) {
                    try {
                        returnValue = this.InnerInterface.VerifierSoldesComptesResultat(dossierId, exerciceId);
                        break;
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, num)) {
                            num = (num + 1);
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("VerifierSoldesComptesResultat");
            }
            return returnValue;
        }
    }
}
#pragma warning restore 1591
