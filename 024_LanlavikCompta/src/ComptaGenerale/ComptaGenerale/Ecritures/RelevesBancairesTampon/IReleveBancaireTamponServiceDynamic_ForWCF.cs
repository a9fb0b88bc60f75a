/*
 * Declares the main WCF contract for the bank-statement buffer: importing multi-statement files
 * into the buffer, checking and recording imported file names, associating statements with
 * dossiers, transferring them to a dossier on a workstation or a central server, and launching
 * background runs. Calls that belong to one run share a traitementId Guid, and several return a
 * TreatmentState or a nullable Guid so the caller can follow up on the run. Bank accounts travel
 * as CompteBancaire objects and statements as ReleveBancaire lists from the RelevesBancaires
 * namespace.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon {
    
    
    /// <summary>
    /// Published as IReleveBancaireTamponService; every method below becomes an operation under
    /// that name, and since WCF rejects two operations with the same name in one contract, no
    /// method here may be overloaded.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="IReleveBancaireTamponService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IReleveBancaireTamponServiceDynamic_ForWCF {
        
        /// <summary>
        /// The dossier id is nullable, so a call may carry no dossier; the tracing parameters
        /// travel with the request as a TraceEventParameters object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> IntegrerMultiRelevesDansTampon(System.Nullable<System.Guid> dossierId, System.Guid traitementId, string cheminCompletFichier, Lanlavik.Diagnostics.Tracing.TraceEventParameters paramTracageImport, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur);
        
        /// <summary>
        /// Returns a nullable Guid, so a successful result may still carry no id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> PiloterTraitementTamponMultiReleves(string repertoirePublication, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur, string codeCollaborateur, System.Collections.Generic.List<System.Guid> listeTamponRBId);
        
        /// <summary>
        /// Same signature as the operation of the same name in the provider contract; the next
        /// operation differs only by lacking the traitementId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AssocierRelevesAuxDossiersEtMAJRapport(System.Nullable<System.Guid> dossierId, System.Guid traitementId, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.ProvenanceReleveBancaire> provenanceReleveBancaire);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AssocierRelevesAuxDossiers(System.Nullable<System.Guid> dossierId, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.ProvenanceReleveBancaire> provenanceReleveBancaire);
        
        /// <summary>
        /// Paired with the parameterless version below; the two differ only by the traitementId
        /// argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AffecterEtatOperationReleveBancaireTamponEtMAJRapport(System.Guid traitementId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AffecterEtatOperationReleveBancaireTampon();
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult TraiterRelevePourDossier(string codeCollaborateur);
        
        /// <summary>
        /// Takes full ReleveBancaire objects, whereas the provider contract's
        /// ChargerEtTraiterIntegrationReleveTamponVersDossier takes only their Guid ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult TraiterIntegrationReleveTamponVersDossier(System.Guid traitementId, string codeCollaborateur, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaire> listeReleveBancaire);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<RapportTraitementInfosBase> TraiterRelevePourClientEquipe(string repertoirePublication, string codeCollaborateur);
        
        /// <summary>
        /// The workstation type is nullable, so callers may leave it out; the operations to move
        /// are named by id together with their departure dossier and bank account.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult PreparerChangerDossierListeOperationReleveBancaire(System.Nullable<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypePoste> typePoste, System.Guid dossierDepartId, System.Guid compteBancaireId, System.Collections.Generic.List<System.Guid> listeOperationId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.CompteBancaire> ChargerCompteBancaireTampon(Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire);
        
        /// <summary>
        /// This and the next two operations identify a file by its name together with the provider
        /// type; the nullable return type allows a result with no date.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ChargerDateImportReleveBancaire(string nomFichier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> EstReleveBancaireDejaImporte(string nomFichier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AjouterFichierDansHistorique(string nomFichier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur);
        
        /// <summary>
        /// The two central-server integrations share their parameters, except that the second adds
        /// a nullable entreprise id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult IntegrerReleveBancaireSurPosteDepuisServeurCentral(System.Guid traitementId, System.Guid dossierId, bool estDemandeBatch, string utilisateur, string codeDossier);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult IntegrerReleveBancaireSurServeurCentralDepuisServeurCentral(System.Guid traitementId, System.Guid dossierId, bool estDemandeBatch, string utilisateur, string codeDossier, System.Nullable<System.Guid> entrepriseId);
        
        /// <summary>
        /// Paths and directories arrive as plain strings set by the caller, alongside the
        /// traitementId shared with the other calls of the same run.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> PiloterIntegrationFichierMultiReleveDansTampon(System.Guid traitementId, string cheminCompletFichier, string repertoireEnErreur, string repertoireArchivage, string repertoirePublication, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur, string codeCollaborateur);
        
        /// <summary>
        /// The background launchers below take little or no input and return only a BusinessResult,
        /// apart from ImporterRelevesDepuisPlateforme, which returns a nullable Guid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult IntegrerMultiRelevesEnTacheDeFond(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur, bool estUrlTestCedricom);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult IntegrerReleveBancaireServeurCentralEnTacheDeFond(System.Guid dossierId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult LancerReconnaissanceAuto2EnTacheDeFond();
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> ImporterRelevesDepuisPlateforme(System.Guid dossierId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> ExisteOperationAImporter(System.Guid dossierId, Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire);
        
        /// <summary>
        /// Returns a string in its BusinessResult;
        /// ConstruireMessageIntegrationOperationsReleveBancaire does likewise from a list of
        /// statements.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<string> TraiterReleveParCompteBancaireLocal(System.Guid dossierId, string codeDossier, string deviseParDefaut, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaire lienCompteBancaire, Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerMotifRejetOperationsDansExosOuverts(System.Guid dossierId, Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire);
        
        /// <summary>
        /// Scopes the query by an int domaine id, as the purge in the consultation contract does.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeTamponReleveBancaireId(int domaineId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<string> ConstruireMessageIntegrationOperationsReleveBancaire(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaire> listeReleveBancaire);
        
        /// <summary>
        /// Takes the current TreatmentState and returns one, so the caller passes in the state it
        /// holds and gets back a possibly different state.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentState> CompleterEtCloturerRapportTraitementIntegrationFichier(System.Guid traitementId, Lanlavik.Progiciel.Data.Treatment.TreatmentState etatActuelTraitement, string repertoireErreur);
    }
}
