/*
 * Forwards every operation of IReleveBancaireFournisseurService to the instance the base stub
 * exposes as InnerInterface, and returns that instance's result unchanged. Each method runs the
 * same steps. It calls BeforeCall with the method's name, then loops on the inner call. On an
 * exception it asks OnExceptionCall, passing the exception and the number of retries granted so
 * far, whether to try again. A true answer raises the counter and repeats the call with the same
 * arguments, while a false answer rethrows the original exception. AfterCall with the same name
 * runs in a finally block once per outer call, whatever the outcome.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    using System;
    
    
    /// <summary>
    /// Adapter over the inner service interface, also usable through
    /// IReleveBancaireFournisseurServiceDynamic_ForWCF. It declares no fields of its own, and the
    /// retry counter is a local in each method, so concurrent calls on one instance never share a
    /// counter. Every method is virtual, so a subclass can replace the bracket or retry flow of a
    /// single operation without touching the others.
    /// </summary>
    public class ReleveBancaireFournisseurService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IReleveBancaireFournisseurService>, IReleveBancaireFournisseurServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// Returns the inner service's string array result as is. The bracket and retry pattern in
        /// this method is repeated by every method of the class, so the step comments below
        /// describe all of them.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string[]> ChargerListeFichierReleveBancaireFrsEnLigne(ParamChargementReleveBancaireFrs param)
        {
            // BeforeCall sits outside the try, so if it throws, neither the inner call nor
            // AfterCall runs. The name passed is a string literal matching the method name, and
            // renaming the method does not update it.
            this.BeforeCall("ChargerListeFichierReleveBancaireFrsEnLigne");
            try
            {
                // Counts retries already granted. It is 0 when OnExceptionCall sees the first
                // failure, 1 on the second, and so on.
                int retryCount = 0;
                // The loop has no bound of its own and ends only when the inner call returns or
                // OnExceptionCall returns false. Example: the call fails twice and then succeeds.
                // OnExceptionCall is asked with 0, then with 1, the third attempt returns its
                // value, and AfterCall runs once.
                for (; ; )
                {
                    try
                    {
                        // A return from inside the try leaves the loop directly, and the outer
                        // finally still runs before the caller receives the result.
                        return base.InnerInterface.ChargerListeFichierReleveBancaireFrsEnLigne(param);
                    }
                    catch (System.Exception e)
                    {
                        // Every exception type is caught here, so whether any failure is retried
                        // rests entirely on OnExceptionCall's answer.
                        if (this.OnExceptionCall(e, retryCount))
                        {
                            // The increment happens only after a granted retry, so the value
                            // passed next time equals the number of attempts already retried.
                            retryCount = retryCount + 1;
                        }
                        else
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace instead of wrapping it. The outer finally then runs AfterCall
                            // before the exception reaches the caller.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs exactly once per call to this method, not once per attempt. It runs after
                // success, after a rethrown exception and after any number of retries.
                this.AfterCall("ChargerListeFichierReleveBancaireFrsEnLigne");
            }
        }
        
        /// <summary>
        /// Same wrapper as the method above. The only difference is the
        /// ResultatChargementRelevesBancaires payload returned by the inner service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ResultatChargementRelevesBancaires> ChargerListeFichiersReleveBancaireDepuisFrsEnLigne(ParamChargementReleveBancaireFrs param)
        {
            this.BeforeCall("ChargerListeFichiersReleveBancaireDepuisFrsEnLigne");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        // On a retry the same param reference is passed again. Any change a failed
                        // attempt made to that object is therefore seen by the next attempt.
                        return base.InnerInterface.ChargerListeFichiersReleveBancaireDepuisFrsEnLigne(param);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retryCount))
                        {
                            retryCount = retryCount + 1;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeFichiersReleveBancaireDepuisFrsEnLigne");
            }
        }
        
        /// <summary>
        /// Both nullable arguments are forwarded as received, null included. The adapter performs
        /// no check on them before the inner call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AssocierRelevesAuxDossiersEtMAJRapport(System.Nullable<System.Guid> dossierId, System.Guid traitementId, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.ProvenanceReleveBancaire> provenanceReleveBancaire)
        {
            this.BeforeCall("AssocierRelevesAuxDossiersEtMAJRapport");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        return base.InnerInterface.AssocierRelevesAuxDossiersEtMAJRapport(dossierId, traitementId, provenanceReleveBancaire);
                    }
                    catch (System.Exception e)
                    {
                        // A retry repeats the call with the same dossierId, traitementId and
                        // provenanceReleveBancaire values, since the arguments are never
                        // reassigned inside the loop.
                        if (this.OnExceptionCall(e, retryCount))
                        {
                            retryCount = retryCount + 1;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("AssocierRelevesAuxDossiersEtMAJRapport");
            }
        }
        
        /// <summary>
        /// Returns a BusinessResult without a typed payload, produced entirely by the inner
        /// service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AffecterEtatOperationReleveBancaireTampon(System.Guid traitementId)
        {
            this.BeforeCall("AffecterEtatOperationReleveBancaireTampon");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        // Any result the inner service returns, whatever its content, goes
                        // straight back to the caller. Only thrown exceptions reach the retry path
                        // below.
                        return base.InnerInterface.AffecterEtatOperationReleveBancaireTampon(traitementId);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retryCount))
                        {
                            retryCount = retryCount + 1;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("AffecterEtatOperationReleveBancaireTampon");
            }
        }
        
        /// <summary>
        /// Forwards the boolean flag unchanged. The TreatmentState carried in the result is
        /// whatever the inner service put there.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentState> TraiterRelevePourDossierCollaboratif(System.Guid traitementId, bool estModeTraceDebugSynchroActif)
        {
            this.BeforeCall("TraiterRelevePourDossierCollaboratif");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        return base.InnerInterface.TraiterRelevePourDossierCollaboratif(traitementId, estModeTraceDebugSynchroActif);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retryCount))
                        {
                            retryCount = retryCount + 1;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("TraiterRelevePourDossierCollaboratif");
            }
        }
        
        /// <summary>
        /// The listeReleveId list is passed by reference on every attempt. This method neither
        /// copies nor inspects it, so an empty or null list reaches the inner service as is.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ChargerEtTraiterIntegrationReleveTamponVersDossier(System.Guid traitementId, string codeCollaborateur, System.Collections.Generic.List<System.Guid> listeReleveId)
        {
            this.BeforeCall("ChargerEtTraiterIntegrationReleveTamponVersDossier");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        return base.InnerInterface.ChargerEtTraiterIntegrationReleveTamponVersDossier(traitementId, codeCollaborateur, listeReleveId);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retryCount))
                        {
                            retryCount = retryCount + 1;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerEtTraiterIntegrationReleveTamponVersDossier");
            }
        }
        
        /// <summary>
        /// Both strings are forwarded unchanged, including null or empty values. The typed
        /// RapportTraitementInfosBase result is returned without inspection.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<RapportTraitementInfosBase> TraiterRelevePourClientEquipe(string repertoirePublication, string codeCollaborateur)
        {
            this.BeforeCall("TraiterRelevePourClientEquipe");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        return base.InnerInterface.TraiterRelevePourClientEquipe(repertoirePublication, codeCollaborateur);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retryCount))
                        {
                            retryCount = retryCount + 1;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("TraiterRelevePourClientEquipe");
            }
        }
        
        /// <summary>
        /// The four arguments, including the enumeration value, are forwarded in their original
        /// order. The enumeration is not range-checked here, so any integer cast to it passes
        /// through.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult InitialiserRapportTraitement(System.Guid traitementId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur, string cheminFichier, string codeCollaborateur)
        {
            this.BeforeCall("InitialiserRapportTraitement");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        return base.InnerInterface.InitialiserRapportTraitement(traitementId, typeFournisseur, cheminFichier, codeCollaborateur);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retryCount))
                        {
                            retryCount = retryCount + 1;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("InitialiserRapportTraitement");
            }
        }
        
        /// <summary>
        /// Same flow as InitialiserRapportTraitement, forwarding only the identifier and the
        /// collaborator code.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult InitialiserRapportTraitementTraitementRelance(System.Guid traitementId, string codeCollaborateur)
        {
            this.BeforeCall("InitialiserRapportTraitementTraitementRelance");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        return base.InnerInterface.InitialiserRapportTraitementTraitementRelance(traitementId, codeCollaborateur);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retryCount))
                        {
                            retryCount = retryCount + 1;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("InitialiserRapportTraitementTraitementRelance");
            }
        }
        
        /// <summary>
        /// The TreatmentReport returned inside the result comes from the inner service. Callers can
        /// hand that instance to EnregistrerRapport later.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> InitialiserRapportTraitementIntegrationDossier(string titre, string codeCollaborateur)
        {
            this.BeforeCall("InitialiserRapportTraitementIntegrationDossier");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        return base.InnerInterface.InitialiserRapportTraitementIntegrationDossier(titre, codeCollaborateur);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retryCount))
                        {
                            retryCount = retryCount + 1;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("InitialiserRapportTraitementIntegrationDossier");
            }
        }
        
        /// <summary>
        /// The report object is the caller's instance, and on a retry that same instance is sent
        /// again, not a fresh copy.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerRapport(Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapportTraitement)
        {
            this.BeforeCall("EnregistrerRapport");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        return base.InnerInterface.EnregistrerRapport(rapportTraitement);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retryCount))
                        {
                            retryCount = retryCount + 1;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerRapport");
            }
        }
        
        /// <summary>
        /// The result wraps a nullable Guid. Whether it holds a value is decided by the inner
        /// service, not by this adapter.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> CreerRapportTraitementRelevesNonIntegres(string codeCollaborateur, System.Collections.Generic.List<System.Guid> listeReleveTamponId)
        {
            this.BeforeCall("CreerRapportTraitementRelevesNonIntegres");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        return base.InnerInterface.CreerRapportTraitementRelevesNonIntegres(codeCollaborateur, listeReleveTamponId);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retryCount))
                        {
                            retryCount = retryCount + 1;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("CreerRapportTraitementRelevesNonIntegres");
            }
        }
        
        /// <summary>
        /// Takes an existing BusinessResult as input and forwards it unchanged. The value returned
        /// is the inner service's own BusinessResult, not br.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult CreerRapportSelonBrEtEnregistrer(Lanlavik.Data.BusinessResult br, string codeCollaborateur, string titreRapport)
        {
            this.BeforeCall("CreerRapportSelonBrEtEnregistrer");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        return base.InnerInterface.CreerRapportSelonBrEtEnregistrer(br, codeCollaborateur, titreRapport);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retryCount))
                        {
                            retryCount = retryCount + 1;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("CreerRapportSelonBrEtEnregistrer");
            }
        }
        
        /// <summary>
        /// Returns the TreatmentState the inner service reports for the given traitementId.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentState> CloturerRapportTraitement(System.Guid traitementId)
        {
            this.BeforeCall("CloturerRapportTraitement");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        return base.InnerInterface.CloturerRapportTraitement(traitementId);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retryCount))
                        {
                            retryCount = retryCount + 1;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("CloturerRapportTraitement");
            }
        }
        
        /// <summary>
        /// Differs from CloturerRapportTraitement only by forwarding etatParDefaut alongside the
        /// identifier.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentState> CloturerRapportTraitementAvecEtatParDefaut(System.Guid traitementId, Lanlavik.Progiciel.Data.Treatment.TreatmentState etatParDefaut)
        {
            this.BeforeCall("CloturerRapportTraitementAvecEtatParDefaut");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        return base.InnerInterface.CloturerRapportTraitementAvecEtatParDefaut(traitementId, etatParDefaut);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retryCount))
                        {
                            retryCount = retryCount + 1;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("CloturerRapportTraitementAvecEtatParDefaut");
            }
        }
        
        /// <summary>
        /// Unlike the other operations this returns a plain bool rather than a BusinessResult. An
        /// exception from the inner call still goes through the OnExceptionCall retry decision and
        /// is never turned into false here.
        /// </summary>
        public virtual bool ContinuerTraitement(Lanlavik.Data.BusinessResult br, System.Guid traitementId)
        {
            this.BeforeCall("ContinuerTraitement");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        // The br argument is the same reference on every attempt, so the inner
                        // service sees whatever state a failed attempt left in it.
                        return base.InnerInterface.ContinuerTraitement(br, traitementId);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retryCount))
                        {
                            retryCount = retryCount + 1;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ContinuerTraitement");
            }
        }
        
        /// <summary>
        /// Same bracket and retry flow as every other operation, returning the inner service's
        /// TreatmentReport result for the given identifier.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> ChargerRapportTraitement(System.Guid traitementId)
        {
            this.BeforeCall("ChargerRapportTraitement");
            try
            {
                int retryCount = 0;
                for (; ; )
                {
                    try
                    {
                        return base.InnerInterface.ChargerRapportTraitement(traitementId);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, retryCount))
                        {
                            retryCount = retryCount + 1;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // As in the other methods, this literal must match the one passed to BeforeCall
                // above, so both stay in step if the method is renamed.
                this.AfterCall("ChargerRapportTraitement");
            }
        }
    }
}
