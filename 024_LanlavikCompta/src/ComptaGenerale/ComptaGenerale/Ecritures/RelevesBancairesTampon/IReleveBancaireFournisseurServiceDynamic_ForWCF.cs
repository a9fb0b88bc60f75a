/*
 * Declares the WCF contract for fetching bank-statement files from an online provider and driving
 * the treatment report around their integration. Most operations take a traitementId Guid, which
 * ties together the calls that initialise, update, close and reload one treatment report. The
 * report itself travels as a TreatmentReport through EnregistrerRapport and
 * ChargerRapportTraitement. Results come back in BusinessResult wrappers, several of them carrying
 * a TreatmentState.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon {
    
    
    /// <summary>
    /// Published as IReleveBancaireFournisseurService; operation names default to the method names,
    /// so renaming a method here changes the wire contract.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="IReleveBancaireFournisseurService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IReleveBancaireFournisseurServiceDynamic_ForWCF {
        
        /// <summary>
        /// The two loading operations share the same parameter type but differ in result: this one
        /// yields a string array, the next a ResultatChargementRelevesBancaires.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<string[]> ChargerListeFichierReleveBancaireFrsEnLigne(ParamChargementReleveBancaireFrs param);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<ResultatChargementRelevesBancaires> ChargerListeFichiersReleveBancaireDepuisFrsEnLigne(ParamChargementReleveBancaireFrs param);
        
        /// <summary>
        /// The same operation name and signature also appear in the buffer service contract; they
        /// do not clash because each contract is separate on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AssocierRelevesAuxDossiersEtMAJRapport(System.Nullable<System.Guid> dossierId, System.Guid traitementId, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.ProvenanceReleveBancaire> provenanceReleveBancaire);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AffecterEtatOperationReleveBancaireTampon(System.Guid traitementId);
        
        /// <summary>
        /// The bool travels with each call rather than being held as server state.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentState> TraiterRelevePourDossierCollaboratif(System.Guid traitementId, bool estModeTraceDebugSynchroActif);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ChargerEtTraiterIntegrationReleveTamponVersDossier(System.Guid traitementId, string codeCollaborateur, System.Collections.Generic.List<System.Guid> listeReleveId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<RapportTraitementInfosBase> TraiterRelevePourClientEquipe(string repertoirePublication, string codeCollaborateur);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult InitialiserRapportTraitement(System.Guid traitementId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire typeFournisseur, string cheminFichier, string codeCollaborateur);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult InitialiserRapportTraitementTraitementRelance(System.Guid traitementId, string codeCollaborateur);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> InitialiserRapportTraitementIntegrationDossier(string titre, string codeCollaborateur);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerRapport(Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapportTraitement);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> CreerRapportTraitementRelevesNonIntegres(string codeCollaborateur, System.Collections.Generic.List<System.Guid> listeReleveTamponId);
        
        /// <summary>
        /// Takes a BusinessResult as input as well as output, so that type must be serializable in
        /// both directions for this contract to load.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult CreerRapportSelonBrEtEnregistrer(Lanlavik.Data.BusinessResult br, string codeCollaborateur, string titreRapport);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentState> CloturerRapportTraitement(System.Guid traitementId);
        
        /// <summary>
        /// Same as the previous closing call but with an extra TreatmentState argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentState> CloturerRapportTraitementAvecEtatParDefaut(System.Guid traitementId, Lanlavik.Progiciel.Data.Treatment.TreatmentState etatParDefaut);
        
        /// <summary>
        /// Unlike its neighbours it returns a bare bool, not a BusinessResult, and it receives a
        /// BusinessResult together with the treatment id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        bool ContinuerTraitement(Lanlavik.Data.BusinessResult br, System.Guid traitementId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> ChargerRapportTraitement(System.Guid traitementId);
    }
}
