/*
 * Defines the WCF contract for managing Associe records and refreshing dictionaries for a dossier.
 * Associe changes are saved in one call as added, modified and removed lists, scoped by optional
 * enterprise, dossier and exercice ids. They are loaded either with the same optional dossier and
 * exercice scope, or through ChargerListeAssocieSansDico, which takes the enterprise id alone.
 */
namespace Lanlavik.Compta.Common {
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IEntrepriseService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IEntrepriseServiceDynamic_ForWCF {
        
        /// <summary>
        /// Keep the parameter name entrepiseid exactly as written, because WCF matches arguments by
        /// their names in the message.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeAssocie(System.Collections.Generic.List<Lanlavik.Compta.Common.Entreprises.Associe> listeAssocieAjoute, System.Collections.Generic.List<Lanlavik.Compta.Common.Entreprises.Associe> listeAssocieModifie, System.Collections.Generic.List<Lanlavik.Compta.Common.Entreprises.Associe> listeAssocieSupprime, System.Nullable<System.Guid> entrepiseid, System.Nullable<System.Guid> idDossier, System.Nullable<System.Guid> idExercice);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.Entreprises.Associe>> ChargerListeAssocie(System.Guid idEntreprise, System.Nullable<System.Guid> idDossier, System.Nullable<System.Guid> idExercice);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.Entreprises.Associe>> ChargerListeAssocieSansDico(System.Guid idEntreprise);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerAssociesPourEntreprise(System.Guid idEntreprise);
        
        /// <summary>
        /// Has the same name and argument as the one-way operation in IEntrepriseOneWayService, but
        /// here the caller waits for and receives a BusinessResult.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult MettreAJourDictionnaires(System.Guid idDossier);
        
        /// <summary>
        /// Takes an int domainId and a required associeId, with optional entreprise, dossier and
        /// exercice ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimeIntegrationFiscaleAssocie(int domainId, System.Nullable<System.Guid> entrepriseId, System.Guid associeId, System.Nullable<System.Guid> dossierId, System.Nullable<System.Guid> exerciceId);
    }
}
