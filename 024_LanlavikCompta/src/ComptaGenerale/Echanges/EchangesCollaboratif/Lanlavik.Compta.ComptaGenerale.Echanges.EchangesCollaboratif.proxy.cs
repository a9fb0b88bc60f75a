/*
 * Declares eleven WCF service contracts for the exchanges named after Collaboratif: accounting
 * data, GI reference data, user changes, security, backups, parameter interfaces and Tdb lists.
 * The four contracts whose names end in Streaming take one request object and return one response
 * object directly. The other contracts return BusinessResult, except for two void operations in
 * IEchangesCollaboratifService. Many operations end with a traitementId Guid and a utilisateur
 * string, so the processing run and its user travel with each call. No operation is one-way, so
 * every caller waits for a reply and can receive a fault.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif {
    
    
    /// <summary>
    /// Each contract here sets a Name without the Dynamic_ForWCF suffix, so this one is exposed as
    /// IDonneesComptableStreamingService. An operation's action is built from WCF's default
    /// namespace, that contract name and the method name. Renaming either the contract or a method
    /// therefore breaks existing callers.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="IDonneesComptableStreamingService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IDonneesComptableStreamingServiceDynamic_ForWCF {
        
        /// <summary>
        /// All inputs and outputs are fields of a single parameter object and a single response
        /// object. Adding a value means changing those types, not this signature.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Compta.External.Collaboratif.ModifCollaboratifStreamResponse ObtenirModifDonneesComptaDepuisCollaboratif(Lanlavik.Compta.External.Collaboratif.ObtenirModifCollaboratifStreamParameters modifCollaboratifparametre);
        
        /// <summary>
        /// ModifCollaboratifStreamParameters in, IntegrationModifCollaboratifResponse out is also
        /// the signature of ReceptionnerListeInterfaceParametrableSurCollaboratif and
        /// ReceptionnerListeTdbSurCollaboratif. A change to either type affects all three
        /// operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Compta.External.Collaboratif.IntegrationModifCollaboratifResponse ReceptionnerDonneesComptaSurCollaboratif(Lanlavik.Compta.External.Collaboratif.ModifCollaboratifStreamParameters modifparametre);
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IDonneesGiService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IDonneesGiServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ReceptionnerSurCollaboratif(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.ContexteSynchroParametrage contexteSynchro);
        
        /// <summary>
        /// The V2 takes a different context type, ContexteSynchronisationGI. WCF requires distinct
        /// operation names within a contract unless OperationContract sets Name, so a second
        /// signature cannot reuse the first method name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ReceptionnerSurCollaboratifV2(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.ContexteSynchronisationGI contexteSynchroGI);
        
        /// <summary>
        /// This operation and the next four all send their payload first, then the same
        /// traitementId and utilisateur pair. The DataContractSerializer sends each List as an
        /// array, so a null list and an empty list arrive as different messages.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ReceptionnerDroitsGISurCollaboratif(System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Parametres.Droits.DroitV1> listeDroits, System.Guid traitementId, string utilisateur);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ReceptionnerSitesGISurCollaboratif(System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Parametres.Sites.SiteV2> listeSite, System.Guid traitementId, string utilisateur);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ReceptionnerCollaborateursGISurCollaboratif(System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.CollaborateurV2> listeCollaborateur, System.Guid traitementId, string utilisateur);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ReceptionnerClientsGISurCollaboratif(System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientV2> listeClient, System.Guid traitementId, string utilisateur);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ReceptionnerDonneesTablesGISurCollaboratif(Lanlavik.GI.External.GestionInterne.Parametres.PreferencesV1 preferencesV1, System.Guid traitementId, string utilisateur);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.ModifsUtilisateurCollaboratif>> ObtenirModificationsUtilisateursDepuisCollaboratif(int domaineId);

        /// <summary>
        /// V1 and V2 both take the domaineId int. They differ only in the element type of the
        /// returned list: ModifsUtilisateurCollaboratif for V1, ModifsUtilisateurCollaboratifV2 for
        /// V2.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.ModifsUtilisateurCollaboratifV2>> ObtenirModificationsUtilisateursDepuisCollaboratifV2(int domaineId);

        /// <summary>
        /// The acknowledgement takes the same domaineId and a list of
        /// ModifsUtilisateurCollaboratif, the element type returned by the V1 read. Its
        /// traitementId and utilisateur come after the list.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AccuseReceptionModificationsUtilisateursCollaboratifParTortalia(int domaineId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.ModifsUtilisateurCollaboratif> modifsRecuesParTortalia, System.Guid traitementId, string utilisateur);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ReceptionnerMotsDePasseInterlocuteursSurCollaboratif(int domaineId, System.Guid traitementId, string utilisateur, System.Collections.Generic.Dictionary<string, string> dicoMotsDePasseUtilisateur);
        
        /// <summary>
        /// The V2 keeps the string keys but replaces each string value with an
        /// IdentificationUtilisateur. A Dictionary is serialized as a sequence of key/value
        /// entries, and it cannot hold two entries with the same key, so each key reaches the
        /// service once.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ReceptionnerMotsDePasseInterlocuteursSurCollaboratifV2(int domaineId, System.Guid traitementId, string utilisateur, System.Collections.Generic.Dictionary<string, Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur> dicoIdentificationUtilisateur);
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IEchangesCollaboratifService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IEchangesCollaboratifServiceDynamic_ForWCF {
        
        /// <summary>
        /// There is no IsOneWay flag, so even though the return type is void the caller waits for
        /// the reply and can receive a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        void GererRapportTraitementTacheDepuisWebApi(System.Guid traitementId, string utilisateur, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations.NiveauContenuSynchronisation tacheSynchro, string codeDossier, Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// The first five parameters match the previous operation in the same order.
        /// complementContenuRapport and consignerToutesViolations are added at the end.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        void GererRapportTraitementTacheDepuisWebApiAvecComplementEtViolations(System.Guid traitementId, string utilisateur, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations.NiveauContenuSynchronisation tacheSynchro, string codeDossier, Lanlavik.Data.BusinessResult br, string complementContenuRapport, bool consignerToutesViolations);
        
        /// <summary>
        /// Four of the nine parameters are bools, and they are matched by name inside the request
        /// wrapper. Renaming one changes its element name, so client and service have to change
        /// together. Swapping two bool arguments at a call site compiles without any error.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerListeEcritureAvecControle(System.Guid traitementId, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeAppelantEchange typeAppelant, string utilisateur, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.FiltreSuppressionPrealableEcriture filtre, bool estVersionPrestataire, bool estRecuperationEcriANouveauExtournesExo1Coche, bool estRecuperationEcriANouveauExtournesExo2Coche, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.DeclarationTVAEchangesPrest> listeDeclarationTvaSelectionnees, bool estAlimentationTableEcriSup);
        
        /// <summary>
        /// This check needs both the dossier Guid and the exercise Guid, while the next operation
        /// takes only the dossier Guid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> EstExcerciceClos(System.Guid dossierId, System.Guid exerciceId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> ExisteExerciceClotureProvisoire(System.Guid dossierId);
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IHistoriqueSynchronisationHorsDossierService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IHistoriqueSynchronisationHorsDossierServiceDynamic_ForWCF {
        
        /// <summary>
        /// The write and the read are keyed by the same NiveauContenuSynchronisation value. The
        /// read returns a nullable DateTime, so a caller must handle the case where no date comes
        /// back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerDateDerniereSynchro(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations.NiveauContenuSynchronisation niveauContenu, System.DateTime dateHeureDerniereSynchro);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> LireDateDerniereSynchro(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations.NiveauContenuSynchronisation niveauContenu);
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IInterfaceParamStreamingService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IInterfaceParamStreamingServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Compta.External.Collaboratif.IntegrationModifCollaboratifResponse ReceptionnerListeInterfaceParametrableSurCollaboratif(Lanlavik.Compta.External.Collaboratif.ModifCollaboratifStreamParameters modifparametre);
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="ISecuriteSynchroService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ISecuriteSynchroServiceDynamic_ForWCF {
        
        /// <summary>
        /// The licence exchange takes one ParamEchangeLicences object. The SSO key operation below
        /// takes only the traitementId and utilisateur pair used elsewhere in this file.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ReceptionnerLicencesSecondairesSurCollaboratif(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.ParamEchangeLicences paramEchangeLicences);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SynchroniserCleSSODepuisComptaSurCollaboratif(System.Guid traitementId, string utilisateur);
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="ISynchroDossierService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ISynchroDossierServiceDynamic_ForWCF {
        
        /// <summary>
        /// There are three Guids, two strings and a bool, and the Guids are told apart only by
        /// position and name. Passing dossierId, identifiantEchange and rapportId in the wrong
        /// order compiles and still reaches the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerEntrepriseSurCollaboratif(System.Guid dossierId, System.Guid identifiantEchange, string codeDossier, bool estEtalon, System.Guid rapportId, string codeCollaborateur);
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="ISynchroModificationUtilisateurService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ISynchroModificationUtilisateurServiceDynamic_ForWCF {
        
        /// <summary>
        /// The read below returns a Dictionary keyed by utilisateurId Guids, so each user appears
        /// at most once with a single TypeDonneeModifieeUtilisateur value. The keys have the same
        /// type as the listeUtilisateursId list that the clearing operation takes, and all three
        /// operations share domaineId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerModificationUtilisateur(int domaineId, System.Guid utilisateurId, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations.TypeDonneeModifieeUtilisateur typesDonneesModifiees);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations.TypeDonneeModifieeUtilisateur>> LireListeModificationsUtilisateurs(int domaineId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerFlagsModificationsUtilisateurs(int domaineId, System.Collections.Generic.List<System.Guid> listeUtilisateursId);
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="ISynchroSauvegardeStreamingService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ISynchroSauvegardeStreamingServiceDynamic_ForWCF {
        
        /// <summary>
        /// RemonterSauvegardeSurCollaboratif and Check both return ResponseBase and differ only in
        /// their parameter type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.ServiceModel.Streaming.ResponseBase RemonterSauvegardeSurCollaboratif(Lanlavik.Compta.External.Collaboratif.PublicationCollaboratifStreamParameters parametre);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.ServiceModel.Streaming.ResponseBase Check(Lanlavik.ServiceModel.Streaming.ParametersBase param);
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="ISynchronisationPiloteService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ISynchronisationPiloteServiceDynamic_ForWCF {
        
        /// <summary>
        /// All three operations take the same ContexteSynchronisation type, so one context object
        /// can be built and passed to any of them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SynchroniserDonneesDossier(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.ContexteSynchronisation contexte);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SynchroniserDonneesHorsDossier(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.ContexteSynchronisation contexte);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult PublierDossierCompletSurCollaboratif(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.ContexteSynchronisation contexte);
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="ITableauBordStreamingService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ITableauBordStreamingServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Compta.External.Collaboratif.IntegrationModifCollaboratifResponse ReceptionnerListeTdbSurCollaboratif(Lanlavik.Compta.External.Collaboratif.ModifCollaboratifStreamParameters modifparametre);
    }
}
