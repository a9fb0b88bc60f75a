/*
 * Exposes IReleveBancaireFournisseurService on the client side by forwarding every call, with the
 * same arguments and the same return value, to the contract held in the base proxy's
 * InnerInterface. Each method follows one pattern. BeforeCall is given the operation name, then a
 * loop makes the remote call. When the call throws, OnExceptionCall decides from the exception and
 * the count of earlier retries whether to try again or rethrow. AfterCall is then given the same
 * name. The class holds no fields, and the retry counter is local to each call.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    /// <summary>Adapter for 'IReleveBancaireFournisseurServiceDynamic_ForWCF'.</summary>
    public class ReleveBancaireFournisseurServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IReleveBancaireFournisseurServiceDynamic_ForWCF>, IReleveBancaireFournisseurService, Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Hands the endpoint configuration name, the WCF configuration file, the client context
        /// and the service provider straight to ServiceProxyBase; the adapter adds no setup of its
        /// own, so any use or checking of these values is left to the base class.
        /// </summary>
        public ReleveBancaireFournisseurServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) 
        {}
        /// <summary>
        /// Returns the string array result exactly as the remote operation produced it; the adapter
        /// never inspects the BusinessResult, so only thrown exceptions, not failures reported
        /// inside a result, reach the retry logic.
        /// </summary>
        public virtual BusinessResult<string[]> ChargerListeFichierReleveBancaireFrsEnLigne(ParamChargementReleveBancaireFrs param)
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall is not called for this
            // operation; once it returns, AfterCall runs exactly once, however many attempts
            // follow.
            base.BeforeCall("ChargerListeFichierReleveBancaireFrsEnLigne");
            try {
            // Counts retries already granted, starting at zero for the first attempt; being local,
            // it restarts at zero on every new call.
            int i = 0;
            while (true) {
                try {
                    // The return leaves both the loop and the method, and the finally block still
                    // runs AfterCall before the caller gets the result; the same param object is
                    // sent again on each attempt.
                    return base.InnerInterface.ChargerListeFichierReleveBancaireFrsEnLigne(param);
                }
                catch (System.Exception e) {
                    // OnExceptionCall receives the exception and the number of earlier retries;
                    // true increments the counter and loops for another attempt, while false
                    // reaches a bare throw that keeps the original stack trace. The loop has no
                    // limit of its own, so the number of attempts depends on OnExceptionCall
                    // alone. Example: first attempt fails and OnExceptionCall(e, 0) returns true,
                    // second attempt fails and OnExceptionCall(e, 1) returns false, giving two
                    // attempts before the second exception propagates.
                    if (base.OnExceptionCall(e, i)) { i++; }
                    else { throw; }
                }
            }
            }
            finally {
                // Runs whether the call returned or an exception escaped, with the same name
                // string given to BeforeCall; renaming an operation means changing both literals
                // together.
                base.AfterCall("ChargerListeFichierReleveBancaireFrsEnLigne");
            }
        }

        /// <summary>
        /// Same forward-and-retry shape as the previous method and the same parameter type; the
        /// ResultatChargementRelevesBancaires result is returned without change.
        /// </summary>
        public virtual BusinessResult<ResultatChargementRelevesBancaires> ChargerListeFichiersReleveBancaireDepuisFrsEnLigne(ParamChargementReleveBancaireFrs param)
        {
            base.BeforeCall("ChargerListeFichiersReleveBancaireDepuisFrsEnLigne");
            try {
            int i = 0;
            while (true) {
                try {
                    return base.InnerInterface.ChargerListeFichiersReleveBancaireDepuisFrsEnLigne(param);
                }
                catch (System.Exception e) {
                    if (base.OnExceptionCall(e, i)) { i++; }
                    else { throw; }
                }
            }
            }
            finally {
                base.AfterCall("ChargerListeFichiersReleveBancaireDepuisFrsEnLigne");
            }
        }

        /// <summary>
        /// dossierId and provenanceReleveBancaire stay nullable all the way through, so null is
        /// forwarded rather than rejected here; any handling of a missing value happens on the
        /// remote side.
        /// </summary>
        public virtual BusinessResult AssocierRelevesAuxDossiersEtMAJRapport(System.Nullable<System.Guid> dossierId, System.Guid traitementId, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.ProvenanceReleveBancaire> provenanceReleveBancaire)
        {
            base.BeforeCall("AssocierRelevesAuxDossiersEtMAJRapport");
            try {
            int i = 0;
            while (true) {
                try {
                    return base.InnerInterface.AssocierRelevesAuxDossiersEtMAJRapport(dossierId, traitementId, provenanceReleveBancaire);
                }
                catch (System.Exception e) {
                    if (base.OnExceptionCall(e, i)) { i++; }
                    else { throw; }
                }
            }
            }
            finally {
                base.AfterCall("AssocierRelevesAuxDossiersEtMAJRapport");
            }
        }

        /// <summary>
        /// Only a Guid is sent; the adapter does not check for Guid.Empty, so that value is
        /// forwarded like any other.
        /// </summary>
        public virtual BusinessResult AffecterEtatOperationReleveBancaireTampon(System.Guid traitementId)
        {
            base.BeforeCall("AffecterEtatOperationReleveBancaireTampon");
            try {
            int i = 0;
            while (true) {
                try {
                    return base.InnerInterface.AffecterEtatOperationReleveBancaireTampon(traitementId);
                }
                catch (System.Exception e) {
                    if (base.OnExceptionCall(e, i)) { i++; }
                    else { throw; }
                }
            }
            }
            finally {
                base.AfterCall("AffecterEtatOperationReleveBancaireTampon");
            }
        }

        /// <summary>
        /// The boolean flag is forwarded as is, and the TreatmentState in the result is not read
        /// here, so whatever state it reports reaches the caller untouched.
        /// </summary>
        public virtual BusinessResult<TreatmentState> TraiterRelevePourDossierCollaboratif(System.Guid traitementId, bool estModeTraceDebugSynchroActif)
        {
            base.BeforeCall("TraiterRelevePourDossierCollaboratif");
            try {
            int i = 0;
            while (true) {
                try {
                    return base.InnerInterface.TraiterRelevePourDossierCollaboratif(traitementId, estModeTraceDebugSynchroActif);
                }
                catch (System.Exception e) {
                    if (base.OnExceptionCall(e, i)) { i++; }
                    else { throw; }
                }
            }
            }
            finally {
                base.AfterCall("TraiterRelevePourDossierCollaboratif");
            }
        }

        /// <summary>
        /// The list of identifiers is not checked for null or emptiness, and the same list instance
        /// is given to every retry attempt.
        /// </summary>
        public virtual BusinessResult ChargerEtTraiterIntegrationReleveTamponVersDossier(System.Guid traitementId, string codeCollaborateur, System.Collections.Generic.List<System.Guid> listeReleveId)
        {
            base.BeforeCall("ChargerEtTraiterIntegrationReleveTamponVersDossier");
            try {
            int i = 0;
            while (true) {
                try {
                    return base.InnerInterface.ChargerEtTraiterIntegrationReleveTamponVersDossier(traitementId, codeCollaborateur, listeReleveId);
                }
                catch (System.Exception e) {
                    if (base.OnExceptionCall(e, i)) { i++; }
                    else { throw; }
                }
            }
            }
            finally {
                base.AfterCall("ChargerEtTraiterIntegrationReleveTamponVersDossier");
            }
        }

        /// <summary>
        /// Both strings go through without trimming or null checks; the RapportTraitementInfosBase
        /// in the result is returned exactly as received.
        /// </summary>
        public virtual BusinessResult<RapportTraitementInfosBase> TraiterRelevePourClientEquipe(string repertoirePublication, string codeCollaborateur)
        {
            base.BeforeCall("TraiterRelevePourClientEquipe");
            try {
            int i = 0;
            while (true) {
                try {
                    return base.InnerInterface.TraiterRelevePourClientEquipe(repertoirePublication, codeCollaborateur);
                }
                catch (System.Exception e) {
                    if (base.OnExceptionCall(e, i)) { i++; }
                    else { throw; }
                }
            }
            }
            finally {
                base.AfterCall("TraiterRelevePourClientEquipe");
            }
        }

        /// <summary>
        /// The four arguments are forwarded in declared order; an enum value outside the defined
        /// TypeFournisseurReleveBancaire members is not filtered by the adapter.
        /// </summary>
        public virtual BusinessResult InitialiserRapportTraitement(System.Guid traitementId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur, string cheminFichier, string codeCollaborateur)
        {
            base.BeforeCall("InitialiserRapportTraitement");
            try {
            int i = 0;
            while (true) {
                try {
                    return base.InnerInterface.InitialiserRapportTraitement(traitementId, typeFournisseur, cheminFichier, codeCollaborateur);
                }
                catch (System.Exception e) {
                    if (base.OnExceptionCall(e, i)) { i++; }
                    else { throw; }
                }
            }
            }
            finally {
                base.AfterCall("InitialiserRapportTraitement");
            }
        }

        /// <summary>
        /// Forwards traitementId and codeCollaborateur unchanged and returns the untyped
        /// BusinessResult from the remote call.
        /// </summary>
        public virtual BusinessResult InitialiserRapportTraitementTraitementRelance(System.Guid traitementId, string codeCollaborateur)
        {
            base.BeforeCall("InitialiserRapportTraitementTraitementRelance");
            try {
            int i = 0;
            while (true) {
                try {
                    return base.InnerInterface.InitialiserRapportTraitementTraitementRelance(traitementId, codeCollaborateur);
                }
                catch (System.Exception e) {
                    if (base.OnExceptionCall(e, i)) { i++; }
                    else { throw; }
                }
            }
            }
            finally {
                base.AfterCall("InitialiserRapportTraitementTraitementRelance");
            }
        }

        /// <summary>
        /// Unlike InitialiserRapportTraitement, this takes no traitementId and returns a
        /// TreatmentReport inside the result, the same type EnregistrerRapport accepts.
        /// </summary>
        public virtual BusinessResult<TreatmentReport> InitialiserRapportTraitementIntegrationDossier(string titre, string codeCollaborateur)
        {
            base.BeforeCall("InitialiserRapportTraitementIntegrationDossier");
            try {
            int i = 0;
            while (true) {
                try {
                    return base.InnerInterface.InitialiserRapportTraitementIntegrationDossier(titre, codeCollaborateur);
                }
                catch (System.Exception e) {
                    if (base.OnExceptionCall(e, i)) { i++; }
                    else { throw; }
                }
            }
            }
            finally {
                base.AfterCall("InitialiserRapportTraitementIntegrationDossier");
            }
        }

        /// <summary>
        /// The TreatmentReport is the single argument; on a retry the same instance is sent again.
        /// </summary>
        public virtual BusinessResult EnregistrerRapport(TreatmentReport rapportTraitement)
        {
            base.BeforeCall("EnregistrerRapport");
            try {
            int i = 0;
            while (true) {
                try {
                    return base.InnerInterface.EnregistrerRapport(rapportTraitement);
                }
                catch (System.Exception e) {
                    if (base.OnExceptionCall(e, i)) { i++; }
                    else { throw; }
                }
            }
            }
            finally {
                base.AfterCall("EnregistrerRapport");
            }
        }

        /// <summary>
        /// The result wraps a nullable Guid, so its type allows a successful BusinessResult to
        /// carry no identifier, and callers must test HasValue before use.
        /// </summary>
        public virtual BusinessResult<System.Nullable<System.Guid>> CreerRapportTraitementRelevesNonIntegres(string codeCollaborateur, System.Collections.Generic.List<System.Guid> listeReleveTamponId)
        {
            base.BeforeCall("CreerRapportTraitementRelevesNonIntegres");
            try {
            int i = 0;
            while (true) {
                try {
                    return base.InnerInterface.CreerRapportTraitementRelevesNonIntegres(codeCollaborateur, listeReleveTamponId);
                }
                catch (System.Exception e) {
                    if (base.OnExceptionCall(e, i)) { i++; }
                    else { throw; }
                }
            }
            }
            finally {
                base.AfterCall("CreerRapportTraitementRelevesNonIntegres");
            }
        }

        /// <summary>
        /// An existing BusinessResult is itself an argument and is sent to the remote side with
        /// codeCollaborateur and titreRapport; the adapter neither reads nor alters it.
        /// </summary>
        public virtual BusinessResult CreerRapportSelonBrEtEnregistrer(BusinessResult br, string codeCollaborateur, string titreRapport)
        {
            base.BeforeCall("CreerRapportSelonBrEtEnregistrer");
            try {
            int i = 0;
            while (true) {
                try {
                    return base.InnerInterface.CreerRapportSelonBrEtEnregistrer(br, codeCollaborateur, titreRapport);
                }
                catch (System.Exception e) {
                    if (base.OnExceptionCall(e, i)) { i++; }
                    else { throw; }
                }
            }
            }
            finally {
                base.AfterCall("CreerRapportSelonBrEtEnregistrer");
            }
        }

        /// <summary>
        /// Only traitementId is sent; the next method differs by also passing an explicit
        /// TreatmentState.
        /// </summary>
        public virtual BusinessResult<TreatmentState> CloturerRapportTraitement(System.Guid traitementId)
        {
            base.BeforeCall("CloturerRapportTraitement");
            try {
            int i = 0;
            while (true) {
                try {
                    return base.InnerInterface.CloturerRapportTraitement(traitementId);
                }
                catch (System.Exception e) {
                    if (base.OnExceptionCall(e, i)) { i++; }
                    else { throw; }
                }
            }
            }
            finally {
                base.AfterCall("CloturerRapportTraitement");
            }
        }

        /// <summary>
        /// etatParDefaut is forwarded unchanged beside traitementId, and the returned
        /// BusinessResult&lt;TreatmentState&gt; comes back as is.
        /// </summary>
        public virtual BusinessResult<TreatmentState> CloturerRapportTraitementAvecEtatParDefaut(System.Guid traitementId, Lanlavik.Progiciel.Data.Treatment.TreatmentState etatParDefaut)
        {
            base.BeforeCall("CloturerRapportTraitementAvecEtatParDefaut");
            try {
            int i = 0;
            while (true) {
                try {
                    return base.InnerInterface.CloturerRapportTraitementAvecEtatParDefaut(traitementId, etatParDefaut);
                }
                catch (System.Exception e) {
                    if (base.OnExceptionCall(e, i)) { i++; }
                    else { throw; }
                }
            }
            }
            finally {
                base.AfterCall("CloturerRapportTraitementAvecEtatParDefaut");
            }
        }

        /// <summary>
        /// Returns a plain bool instead of a BusinessResult, exactly as the remote call gave it; an
        /// exception that OnExceptionCall refuses propagates rather than turning into false.
        /// </summary>
        public virtual bool ContinuerTraitement(BusinessResult br, System.Guid traitementId)
        {
            base.BeforeCall("ContinuerTraitement");
            try {
            int i = 0;
            while (true) {
                try {
                    return base.InnerInterface.ContinuerTraitement(br, traitementId);
                }
                catch (System.Exception e) {
                    if (base.OnExceptionCall(e, i)) { i++; }
                    else { throw; }
                }
            }
            }
            finally {
                base.AfterCall("ContinuerTraitement");
            }
        }

        /// <summary>
        /// Keeps the same BeforeCall, retry loop and AfterCall order as every other operation and
        /// returns the TreatmentReport result untouched.
        /// </summary>
        public virtual BusinessResult<TreatmentReport> ChargerRapportTraitement(System.Guid traitementId)
        {
            base.BeforeCall("ChargerRapportTraitement");
            try {
            int i = 0;
            while (true) {
                try {
                    return base.InnerInterface.ChargerRapportTraitement(traitementId);
                }
                catch (System.Exception e) {
                    if (base.OnExceptionCall(e, i)) { i++; }
                    else { throw; }
                }
            }
            }
            finally {
                base.AfterCall("ChargerRapportTraitement");
            }
        }
    }
}
