/*
 * Forwards each bank-statement buffer operation to an inner IReleveBancaireTamponService, taken
 * from the StandardServiceStubBase base class, and wraps every call in the same retry envelope.
 * Each public method first calls BeforeCall with its own name. It then loops, invoking the
 * matching InnerInterface method with its arguments unchanged and returning that result as soon as
 * one attempt succeeds. When an attempt throws, OnExceptionCall receives the exception and the
 * zero-based count of failures so far, and its answer alone decides whether to retry or rethrow.
 * AfterCall, with the same name, runs in a finally block once per public call, after the last
 * attempt, whether that attempt returned or threw.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Diagnostics.Tracing;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    /// <summary>
    /// The class declares no fields, and every member repeats one pattern. How many attempts are
    /// made, and which exceptions are retried, is therefore decided by OnExceptionCall and not by
    /// these method bodies. Each method matches a signature of the inner interface, so the class
    /// can stand in for it through IReleveBancaireTamponServiceDynamic_ForWCF.
    /// </summary>
    public class ReleveBancaireTamponService_Adapter : StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.IReleveBancaireTamponService>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.IReleveBancaireTamponServiceDynamic_ForWCF
    {
        /// <summary>
        /// Passes the nullable dossierId, traitementId, file path, tracing parameters and supplier
        /// type to the inner service unchanged and returns its BusinessResult&lt;bool&gt; as is.
        /// This layer checks none of them, so a null dossierId or path reaches the inner call as
        /// null.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> IntegrerMultiRelevesDansTampon(System.Nullable<System.Guid> dossierId, System.Guid traitementId, string cheminCompletFichier, TraceEventParameters paramTracageImport, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur)
        {
            // BeforeCall runs once, before the first attempt, and sits outside the try whose
            // finally calls AfterCall. If BeforeCall itself throws, no attempt is made and
            // AfterCall is not run.
            this.BeforeCall("IntegrerMultiRelevesDansTampon");
            try
            {
                // num counts failed attempts: it is 0 when the first attempt fails, 1 when the
                // second fails, and so on.
                int num = 0;
                // The loop has no exit condition of its own. It ends only through a successful
                // return or a rethrow, so the attempt limit lives entirely in OnExceptionCall.
                while (true)
                {
                    try
                    {
                        // A return here leaves both the loop and the outer try. The finally
                        // block's AfterCall therefore runs after the result has been obtained and
                        // before the result reaches the caller.
                        return base.InnerInterface.IntegrerMultiRelevesDansTampon(dossierId, traitementId, cheminCompletFichier, paramTracageImport, typeFournisseur);
                    }
                    catch (System.Exception exception)
                    {
                        // Worked example: if OnExceptionCall returns true for num 0 and 1 and
                        // false for num 2, the inner method runs three times. The caller sees the
                        // third exception, and the two earlier exceptions are discarded.
                        if (!this.OnExceptionCall(exception, num))
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace instead of wrapping it in a new one.
                            throw;
                        }
                    }
                    // Reached only after an exception has been swallowed, because a successful
                    // attempt has already returned. The increment makes the next failure report
                    // one more than this one. In the default unchecked context the counter would
                    // wrap to a negative value only after int.MaxValue consecutive retries.
                    num++;
                }
            }
            finally
            {
                // Runs exactly once per public call, after all attempts. It runs on success, on
                // rethrow, and when OnExceptionCall itself throws.
                this.AfterCall("IntegrerMultiRelevesDansTampon");
            }
        }

        /// <summary>
        /// Uses the same envelope as IntegrerMultiRelevesDansTampon but returns a
        /// BusinessResult&lt;Guid?&gt; untouched. A null Guid inside the result therefore comes
        /// from the inner service, not from this layer.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> PiloterTraitementTamponMultiReleves(string repertoirePublication, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur, string codeCollaborateur, List<System.Guid> listeTamponRBId)
        {
            this.BeforeCall("PiloterTraitementTamponMultiReleves");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // listeTamponRBId is a reference, so every retry sends the same List
                        // object. Any change the inner call made to that list before failing is
                        // still present on the next attempt.
                        return base.InnerInterface.PiloterTraitementTamponMultiReleves(repertoirePublication, typeFournisseur, codeCollaborateur, listeTamponRBId);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("PiloterTraitementTamponMultiReleves");
            }
        }

        /// <summary>
        /// Forwards the nullable dossierId, traitementId and nullable provenance. The non-generic
        /// BusinessResult is returned exactly as the inner call builds it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AssocierRelevesAuxDossiersEtMAJRapport(System.Nullable<System.Guid> dossierId, System.Guid traitementId, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.ProvenanceReleveBancaire> provenanceReleveBancaire)
        {
            this.BeforeCall("AssocierRelevesAuxDossiersEtMAJRapport");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.AssocierRelevesAuxDossiersEtMAJRapport(dossierId, traitementId, provenanceReleveBancaire);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("AssocierRelevesAuxDossiersEtMAJRapport");
            }
        }

        /// <summary>
        /// Takes the same arguments as AssocierRelevesAuxDossiersEtMAJRapport except traitementId.
        /// The two methods pass different name strings to BeforeCall, AfterCall and hence to the
        /// hooks, so the hooks can tell them apart.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AssocierRelevesAuxDossiers(System.Nullable<System.Guid> dossierId, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.ProvenanceReleveBancaire> provenanceReleveBancaire)
        {
            this.BeforeCall("AssocierRelevesAuxDossiers");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // A null dossierId or null provenance is forwarded as null. Neither value
                        // is checked or defaulted before the call.
                        return base.InnerInterface.AssocierRelevesAuxDossiers(dossierId, provenanceReleveBancaire);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("AssocierRelevesAuxDossiers");
            }
        }

        /// <summary>
        /// Forwards only traitementId. Guid is a value type, so each retry receives an identical
        /// copy of it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AffecterEtatOperationReleveBancaireTamponEtMAJRapport(System.Guid traitementId)
        {
            this.BeforeCall("AffecterEtatOperationReleveBancaireTamponEtMAJRapport");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.AffecterEtatOperationReleveBancaireTamponEtMAJRapport(traitementId);
                    }
                    catch (System.Exception exception)
                    {
                        // The exception passed here is the one from this attempt only. Exceptions
                        // from earlier attempts are not kept or combined.
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("AffecterEtatOperationReleveBancaireTamponEtMAJRapport");
            }
        }

        /// <summary>
        /// Takes no arguments, so every retry repeats an identical call. Any difference between
        /// attempts can only come from the inner service or from state outside this class.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AffecterEtatOperationReleveBancaireTampon()
        {
            this.BeforeCall("AffecterEtatOperationReleveBancaireTampon");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.AffecterEtatOperationReleveBancaireTampon();
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("AffecterEtatOperationReleveBancaireTampon");
            }
        }

        /// <summary>
        /// Forwards codeCollaborateur as given. A null or empty code is not rejected here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult TraiterRelevePourDossier(string codeCollaborateur)
        {
            this.BeforeCall("TraiterRelevePourDossier");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.TraiterRelevePourDossier(codeCollaborateur);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("TraiterRelevePourDossier");
            }
        }

        /// <summary>
        /// listeReleveBancaire is the same List instance on every attempt, and so is
        /// codeCollaborateur. Only traitementId is a value copied per call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult TraiterIntegrationReleveTamponVersDossier(System.Guid traitementId, string codeCollaborateur, List<ReleveBancaire> listeReleveBancaire)
        {
            this.BeforeCall("TraiterIntegrationReleveTamponVersDossier");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.TraiterIntegrationReleveTamponVersDossier(traitementId, codeCollaborateur, listeReleveBancaire);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("TraiterIntegrationReleveTamponVersDossier");
            }
        }

        /// <summary>
        /// Returns the BusinessResult&lt;RapportTraitementInfosBase&gt; produced by the inner
        /// service without inspecting or altering it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<RapportTraitementInfosBase> TraiterRelevePourClientEquipe(string repertoirePublication, string codeCollaborateur)
        {
            this.BeforeCall("TraiterRelevePourClientEquipe");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.TraiterRelevePourClientEquipe(repertoirePublication, codeCollaborateur);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("TraiterRelevePourClientEquipe");
            }
        }

        /// <summary>
        /// Forwards the nullable typePoste, two Guid values and a shared list of operation ids. A
        /// null typePoste and an empty list are passed through without checks.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult PreparerChangerDossierListeOperationReleveBancaire(System.Nullable<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypePoste> typePoste, System.Guid dossierDepartId, System.Guid compteBancaireId, List<System.Guid> listeOperationId)
        {
            this.BeforeCall("PreparerChangerDossierListeOperationReleveBancaire");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // The same listeOperationId reference is reused if OnExceptionCall asks
                        // for another attempt.
                        return base.InnerInterface.PreparerChangerDossierListeOperationReleveBancaire(typePoste, dossierDepartId, compteBancaireId, listeOperationId);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("PreparerChangerDossierListeOperationReleveBancaire");
            }
        }

        /// <summary>
        /// The same CompteBancaire reference is passed to every attempt, and the returned
        /// BusinessResult&lt;CompteBancaire&gt; comes straight from the inner service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<CompteBancaire> ChargerCompteBancaireTampon(CompteBancaire compteBancaire)
        {
            this.BeforeCall("ChargerCompteBancaireTampon");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ChargerCompteBancaireTampon(compteBancaire);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerCompteBancaireTampon");
            }
        }

        /// <summary>
        /// Returns a BusinessResult&lt;DateTime?&gt; untouched. A null date inside it is produced
        /// by the inner service and is not replaced here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ChargerDateImportReleveBancaire(string nomFichier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur)
        {
            this.BeforeCall("ChargerDateImportReleveBancaire");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ChargerDateImportReleveBancaire(nomFichier, typeFournisseur);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerDateImportReleveBancaire");
            }
        }

        /// <summary>
        /// Takes the same nomFichier and typeFournisseur pair as ChargerDateImportReleveBancaire
        /// and AjouterFichierDansHistorique. The three calls are independent, and this class does
        /// not order or combine them.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> EstReleveBancaireDejaImporte(string nomFichier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur)
        {
            this.BeforeCall("EstReleveBancaireDejaImporte");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.EstReleveBancaireDejaImporte(nomFichier, typeFournisseur);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("EstReleveBancaireDejaImporte");
            }
        }

        /// <summary>
        /// The envelope cannot tell whether a failed attempt had already changed anything on the
        /// inner side. When OnExceptionCall allows a retry, the same file name and supplier type
        /// are simply sent again.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterFichierDansHistorique(string nomFichier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur)
        {
            this.BeforeCall("AjouterFichierDansHistorique");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.AjouterFichierDansHistorique(nomFichier, typeFournisseur);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            // Rethrowing here still leaves AfterCall to run in the outer finally
                            // before the exception leaves this method.
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("AjouterFichierDansHistorique");
            }
        }

        /// <summary>
        /// Forwards traitementId, dossierId, the batch flag, the user name and the dossier code
        /// unchanged. The bool estDemandeBatch is passed as given and does not change how retries
        /// work.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult IntegrerReleveBancaireSurPosteDepuisServeurCentral(System.Guid traitementId, System.Guid dossierId, bool estDemandeBatch, string utilisateur, string codeDossier)
        {
            this.BeforeCall("IntegrerReleveBancaireSurPosteDepuisServeurCentral");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.IntegrerReleveBancaireSurPosteDepuisServeurCentral(traitementId, dossierId, estDemandeBatch, utilisateur, codeDossier);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("IntegrerReleveBancaireSurPosteDepuisServeurCentral");
            }
        }

        /// <summary>
        /// Has the same arguments as IntegrerReleveBancaireSurPosteDepuisServeurCentral plus a
        /// nullable entrepriseId, which is forwarded even when null.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult IntegrerReleveBancaireSurServeurCentralDepuisServeurCentral(System.Guid traitementId, System.Guid dossierId, bool estDemandeBatch, string utilisateur, string codeDossier, System.Nullable<System.Guid> entrepriseId)
        {
            this.BeforeCall("IntegrerReleveBancaireSurServeurCentralDepuisServeurCentral");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // All six arguments are evaluated once per attempt from the method's own
                        // parameters, so nothing computed in a failed attempt is carried into the
                        // next.
                        return base.InnerInterface.IntegrerReleveBancaireSurServeurCentralDepuisServeurCentral(traitementId, dossierId, estDemandeBatch, utilisateur, codeDossier, entrepriseId);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("IntegrerReleveBancaireSurServeurCentralDepuisServeurCentral");
            }
        }

        /// <summary>
        /// Forwards seven arguments, including four path-like strings, without checking that any of
        /// them is non-empty. The BusinessResult&lt;bool&gt; is returned as the inner service
        /// produces it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> PiloterIntegrationFichierMultiReleveDansTampon(System.Guid traitementId, string cheminCompletFichier, string repertoireEnErreur, string repertoireArchivage, string repertoirePublication, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur, string codeCollaborateur)
        {
            this.BeforeCall("PiloterIntegrationFichierMultiReleveDansTampon");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.PiloterIntegrationFichierMultiReleveDansTampon(traitementId, cheminCompletFichier, repertoireEnErreur, repertoireArchivage, repertoirePublication, typeFournisseur, codeCollaborateur);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("PiloterIntegrationFichierMultiReleveDansTampon");
            }
        }

        /// <summary>
        /// Forwards the supplier type and the estUrlTestCedricom flag as given. The flag has no
        /// effect on the retry envelope itself.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult IntegrerMultiRelevesEnTacheDeFond(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur, bool estUrlTestCedricom)
        {
            this.BeforeCall("IntegrerMultiRelevesEnTacheDeFond");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.IntegrerMultiRelevesEnTacheDeFond(typeFournisseur, estUrlTestCedricom);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("IntegrerMultiRelevesEnTacheDeFond");
            }
        }

        /// <summary>
        /// Forwards a single dossierId. Each retry repeats the identical call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult IntegrerReleveBancaireServeurCentralEnTacheDeFond(System.Guid dossierId)
        {
            this.BeforeCall("IntegrerReleveBancaireServeurCentralEnTacheDeFond");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.IntegrerReleveBancaireServeurCentralEnTacheDeFond(dossierId);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("IntegrerReleveBancaireServeurCentralEnTacheDeFond");
            }
        }

        /// <summary>
        /// Takes no arguments, so, as with AffecterEtatOperationReleveBancaireTampon, each retry is
        /// an identical request.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult LancerReconnaissanceAuto2EnTacheDeFond()
        {
            this.BeforeCall("LancerReconnaissanceAuto2EnTacheDeFond");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.LancerReconnaissanceAuto2EnTacheDeFond();
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                // Called even when the last attempt threw, so the name given to AfterCall is
                // always paired with the earlier BeforeCall for this method.
                this.AfterCall("LancerReconnaissanceAuto2EnTacheDeFond");
            }
        }

        /// <summary>
        /// Returns a BusinessResult&lt;Guid?&gt; from the inner service without changes. If no
        /// attempt succeeds, no result is returned and the last exception propagates.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> ImporterRelevesDepuisPlateforme(System.Guid dossierId)
        {
            this.BeforeCall("ImporterRelevesDepuisPlateforme");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ImporterRelevesDepuisPlateforme(dossierId);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ImporterRelevesDepuisPlateforme");
            }
        }

        /// <summary>
        /// Passes dossierId and the same CompteBancaire reference to each attempt and returns the
        /// inner BusinessResult&lt;bool&gt; as is.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteOperationAImporter(System.Guid dossierId, CompteBancaire compteBancaire)
        {
            this.BeforeCall("ExisteOperationAImporter");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ExisteOperationAImporter(dossierId, compteBancaire);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ExisteOperationAImporter");
            }
        }

        /// <summary>
        /// Forwards dossierId, codeDossier, deviseParDefaut and the two account objects. The
        /// strings may be null or empty, and the objects are shared across retries.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> TraiterReleveParCompteBancaireLocal(System.Guid dossierId, string codeDossier, string deviseParDefaut, LienCompteCompteBancaire lienCompteBancaire, CompteBancaire compteBancaire)
        {
            this.BeforeCall("TraiterReleveParCompteBancaireLocal");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.TraiterReleveParCompteBancaireLocal(dossierId, codeDossier, deviseParDefaut, lienCompteBancaire, compteBancaire);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("TraiterReleveParCompteBancaireLocal");
            }
        }

        /// <summary>
        /// Forwards dossierId and the CompteBancaire reference. A retry resends the same request
        /// regardless of what a failed attempt may have done.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerMotifRejetOperationsDansExosOuverts(System.Guid dossierId, CompteBancaire compteBancaire)
        {
            this.BeforeCall("SupprimerMotifRejetOperationsDansExosOuverts");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.SupprimerMotifRejetOperationsDansExosOuverts(dossierId, compteBancaire);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("SupprimerMotifRejetOperationsDansExosOuverts");
            }
        }

        /// <summary>
        /// Forwards domaineId as any int, including zero or a negative value. No range check is
        /// made before the call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<System.Guid>> ChargerListeTamponReleveBancaireId(int domaineId)
        {
            this.BeforeCall("ChargerListeTamponReleveBancaireId");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ChargerListeTamponReleveBancaireId(domaineId);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ChargerListeTamponReleveBancaireId");
            }
        }

        /// <summary>
        /// The same listeReleveBancaire instance is sent on every attempt. The
        /// BusinessResult&lt;string&gt; built by the inner service is returned untouched.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> ConstruireMessageIntegrationOperationsReleveBancaire(List<ReleveBancaire> listeReleveBancaire)
        {
            this.BeforeCall("ConstruireMessageIntegrationOperationsReleveBancaire");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ConstruireMessageIntegrationOperationsReleveBancaire(listeReleveBancaire);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                this.AfterCall("ConstruireMessageIntegrationOperationsReleveBancaire");
            }
        }

        /// <summary>
        /// Passes traitementId, the current TreatmentState and the error directory. The
        /// BusinessResult&lt;TreatmentState&gt; returned by the inner service reaches the caller
        /// unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<TreatmentState> CompleterEtCloturerRapportTraitementIntegrationFichier(System.Guid traitementId, TreatmentState etatActuelTraitement, string repertoireErreur)
        {
            this.BeforeCall("CompleterEtCloturerRapportTraitementIntegrationFichier");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.CompleterEtCloturerRapportTraitementIntegrationFichier(traitementId, etatActuelTraitement, repertoireErreur);
                    }
                    catch (System.Exception exception)
                    {
                        // num here equals the number of earlier failed attempts of this call, so a
                        // policy in OnExceptionCall that stops at a fixed count sees 0 on the
                        // first failure.
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                    num++;
                }
            }
            finally
            {
                // Last step of this method. It runs after either the successful return or the
                // rethrow above, never between attempts.
                this.AfterCall("CompleterEtCloturerRapportTraitementIntegrationFichier");
            }
        }
    }
}
