/*
 * Declares WCF service contracts for document attachment, import column types, analytic
 * calculation, allocation and repartition, and analytic parameter setup (reference activities,
 * activities, axes, quantity models and quantities). Each interface has no implementation; WCF
 * builds endpoints and channels from its attributes, so the contract Name and every explicit
 * operation Name string are what the two sides match on. Most operations wrap their answer in a
 * BusinessResult, while a few return a bare type, a StreamResponse or a paginated result, and
 * three send extra values back through out parameters. The using directive lets every namespace
 * block below name that analytic parameter namespace's types without qualification.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites;
namespace Lanlavik.Compta.ComptaGenerale.Common.GED {
    /// <summary>
    /// The contract Name drops the Dynamic_ForWCF suffix, so the wire contract is IDocumentService
    /// and not the CLR interface name, which WCF would otherwise use by default. Renaming it on one
    /// side only breaks the match with the other side. Every contract in this file has this Name
    /// pattern and the same StandardFaultsAttribute.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="IDocumentService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IDocumentServiceDynamic_ForWCF {
        
        /// <summary>
        /// Differs from the next operation only by the extra listeJournal argument. Both return a
        /// list of strings and report documentEstAffecte through an out parameter, which WCF
        /// carries back in the reply message with the BusinessResult, so its value is only
        /// available once the call has returned.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> AssocierListeDocumentPrListeEcriture(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<string> listeFichier, System.Collections.Generic.IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal> listeJournal, out bool documentEstAffecte);
        
        /// <summary>
        /// Same shape as the previous operation without a journal list. Its method name is
        /// distinct, so it needs no explicit operation Name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> AssocierListeDocumentSansJournalPrListeEcriture(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<string> listeFichier, out bool documentEstAffecte);
        
        /// <summary>
        /// periodeId is nullable here and in the next two loading operations, so a period may be
        /// omitted. The entity id and a TypeAssociationDocument value always travel together in
        /// these calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ChargerListeFichierAssocie(System.Guid dossierId, System.Guid identifiantEntite, System.Nullable<System.Guid> periodeId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument origineDocument);
        
        /// <summary>
        /// Takes the same four arguments as ChargerListeDocumentAssocie below but answers only with
        /// a boolean, so a caller can test for documents without transferring the Document list.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> ExisteDocumentAssocie(System.Guid dossierId, System.Guid identifiantEntite, System.Nullable<System.Guid> periodeId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument typeAssociationDocument);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>> ChargerListeDocumentAssocie(System.Guid dossierId, System.Guid identifiantEntite, System.Nullable<System.Guid> periodeId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument typeAssociationDocument);
        
        /// <summary>
        /// Two flags accompany the document list, estEnregLienDemande and estAjoutSansSuppression.
        /// The operation returns a Document list and not only a status, so the caller receives the
        /// documents as the service sends them back after the save.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>> EnregistrerAssociationDocument(System.Guid dossierId, System.Guid entiteId, System.Nullable<System.Guid> periodeId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument typeAssociation, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document> listeDocument, bool estEnregLienDemande, bool estAjoutSansSuppression);
        
        /// <summary>
        /// Unlike EnregistrerAssociationDocument, periodeId here is a non-nullable Guid, so a
        /// period must always be supplied. Documents are referenced by Guid and are not sent as
        /// Document objects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>> EnregistrerAssociationDocumentBannette(System.Guid dossierId, System.Guid entiteId, System.Guid periodeId, System.Collections.Generic.List<System.Guid> listeDocumentBannetteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument typeAssociation);
        
        /// <summary>
        /// Works per dossier and exercice and returns strings, not Document objects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ListerDocumentsComptaGeneralePourExercice(System.Guid dossierId, System.Guid exerciceId);
        
        /// <summary>
        /// Needs an int domaineId as well as the dossier, document and entity ids, and returns a
        /// BusinessResult with no payload, so success or failure is the only answer.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult DetacherDocument(int domaineId, System.Guid dossierId, System.Guid documentId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument typeAssociationDocument, System.Guid entiteId);
        
        /// <summary>
        /// The only operation in this contract keyed by referenceId alone, with no dossierId.
        /// ExisteDocument further down takes the same string together with a dossier.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<string> ChargerUrlDocument(string referenceId);
        
        /// <summary>
        /// Finds a single Document by nomFichier within one dossier and period. Here periodeId is
        /// mandatory.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document> ObtenirDocumentEnLigneParNomFichier(System.Guid dossierId, System.Guid periodeId, string nomFichier);
        
        /// <summary>
        /// Returns a list of Guids. doitEnregistrerLienEntite is passed with the entity and period,
        /// and periodeId is mandatory, as in EnregistrerAssociationDocumentBannette.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> AttacherListeDocumentDepuisBannette(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeDocumentBannetteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument typeAssociationDocument, System.Guid entiteId, System.Guid periodeId, bool doitEnregistrerLienEntite);
        
        /// <summary>
        /// Loads Document objects by id within one dossier and one mandatory period.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>> ChargerListeDocument(System.Guid dossierId, System.Guid periodeId, System.Collections.Generic.List<System.Guid> listeDocumentId);
        
        /// <summary>
        /// Returns only a status, so the return type does not say which of the given ids the call
        /// acted on.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerListeDocumentSiAucuneAssociationEntite(int domaineId, System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeDocumentId);
        
        /// <summary>
        /// Checks by the Guid documentId, while ExisteDocument below checks by the string
        /// referenceId. Both answer with BusinessResult&lt;bool&gt;.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> ExisteDocumentEnBdd(System.Guid dossierId, System.Guid documentId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> ExisteDocument(System.Guid dossierId, string referenceId);
        
        /// <summary>
        /// Returns a bare List&lt;Document&gt; without the BusinessResult wrapper used by the other
        /// operations of this contract. There is no status object to inspect, and a failure on the
        /// service side can only reach the client as an exception from the channel.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document> ObtenirListeCompleteDocumentsAssocies(System.Guid dossierId, System.Guid entiteId, System.Guid periodeId, System.Collections.Generic.List<System.Guid> listeDocumentBannetteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument typeAssociationDocument);
        
        /// <summary>
        /// Close to EnregistrerAssociationDocument, with a nullable period, but it takes a single
        /// ajoutBannette flag in place of the two flags there.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>> MettreAJourAssociationDocumentEntite(System.Guid dossierId, System.Guid entiteId, System.Nullable<System.Guid> periodeId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument typeAssociation, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document> listeDocument, bool ajoutBannette);
    }
}
namespace Lanlavik.Compta.ComptaGenerale.Common.Interfaces.ImportsParametrables {
    /// <summary>
    /// Exposed as ITypeColonneService. TypeCol is written without a namespace, so it must resolve
    /// from this namespace or from the using directive at the top.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="ITypeColonneService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ITypeColonneServiceDynamic_ForWCF {
        
        /// <summary>
        /// Takes no arguments, so the list is not scoped to any dossier or exercice.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TypeCol>> ChargerListeTypeColonne();
        
        /// <summary>
        /// A column type is addressed by two integers, typeInterfaceId and typeColonneId, and both
        /// are required.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<TypeCol> ChargerTypeColonne(int typeInterfaceId, int typeColonneId);
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques {
    /// <summary>
    /// Exposed as ICalculAnalytiqueStreamingService. Three operations return BusinessResult-wrapped
    /// line lists built from positional arguments. The last two take a single filter object
    /// instead, and return either a dedicated result type or a StreamResponse.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="ICalculAnalytiqueStreamingService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ICalculAnalytiqueStreamingServiceDynamic_ForWCF {
        
        /// <summary>
        /// The three nullable Guids (situation, harmonisation situation and its reference exercice)
        /// may each be null. Account ranges come as IntervalleDetail entries and entry classes as
        /// ClasseEcriture values.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LigneCalculAnalytique>> ChargerBalanceAnalytique(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.Nullable<System.Guid> situationId, System.Nullable<System.Guid> situationHarmonisationId, System.Nullable<System.Guid> exerciceReferenceSituationHarmonisationId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture> listeClasseEcriture, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail> listeIntervalleCompte, bool compteLie);
        
        /// <summary>
        /// Takes almost the same arguments as ChargerBalanceAnalytique, but situationId moves to
        /// the end and gererNonAffecte is inserted before compteLie. Callers must not reuse the
        /// argument order of the balance call, and the result type is LigneCalculCEA, not
        /// LigneCalculAnalytique.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LigneCalculCEA>> ChargerCompteExploitationAnalytique(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.Nullable<System.Guid> situationHarmonisationId, System.Nullable<System.Guid> exerciceReferenceSituationHarmonisationId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture> listeClasseEcriture, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail> listeIntervalleCompte, bool gererNonAffecte, bool compteLie, System.Nullable<System.Guid> situationId);
        
        /// <summary>
        /// Has no harmonisation arguments, only situationId, which comes last. It returns the same
        /// LigneCalculAnalytique type as ChargerBalanceAnalytique.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LigneCalculAnalytique>> ChargerGrandLivreAnalytique(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture> listeClasseEcriture, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail> listeIntervalleCompte, bool compteLie, System.Nullable<System.Guid> situationId);
        
        /// <summary>
        /// All criteria travel in one FiltreBalanceAna object, and the answer is a
        /// ConsultationBalanceAnaResultat with no BusinessResult wrapper.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        ConsultationBalanceAnaResultat ChargerBalanceAnalytiquePourConsultation(FiltreBalanceAna filtre);
        
        /// <summary>
        /// Returns a StreamResponse instead of a typed list or BusinessResult, so callers handle
        /// the payload through that type. Its filter type differs from the one used by the
        /// consultation call above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.ServiceModel.Streaming.StreamResponse ChargerBalanceAnalytiqueAvecFiltreAvance(FiltreBalanceAnalytiqueAvance filtre);
    }
    
    /// <summary>
    /// Exposed as IParamAffectationService. It holds the only overloaded pair of operations among
    /// the analytic contracts of this namespace, told apart by an explicit operation Name.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="IParamAffectationService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IParamAffectationServiceDynamic_ForWCF {
        
        /// <summary>
        /// Single-account form. It has no explicit Name, so on the wire the operation keeps the
        /// method name ChargerListeParamSaisieAffectation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamSaisieAffectation>> ChargerListeParamSaisieAffectation(int domaineId, System.Guid dossierId, System.Guid exerciceId, System.Guid compteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenance);
        
        /// <summary>
        /// WCF refuses two operations with the same name in one contract, so this list-of-accounts
        /// overload is published as ChagerListParamSaisieAffect. Clients and service match on that
        /// exact string, so it cannot be changed on one side alone.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ChagerListParamSaisieAffect")]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamSaisieAffectation>> ChargerListeParamSaisieAffectation(int domaineId, System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<System.Guid> listeCompteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenance);
        
        /// <summary>
        /// Saves the whole list for one account, dossier, exercice and provenance in a single call
        /// and returns only a status.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeParamSaisieAffectation(System.Guid dossierId, System.Guid exerciceId, System.Guid compteId, System.Collections.Generic.List<ParamSaisieAffectation> listeParamSaisieAffectation, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenance);
        
        /// <summary>
        /// Deletes by the same key as the save above (dossier, exercice, account and provenance)
        /// and takes no list.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerListeParamSaisieAffectation(System.Guid dossierId, System.Guid exerciceId, System.Guid compteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenance);
    }
    
    [System.ServiceModel.ServiceContractAttribute(Name="IRepartitionActiviteService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IRepartitionActiviteServiceDynamic_ForWCF {
        
        /// <summary>
        /// domaineId is nullable here, while some other operations in this file take a plain int
        /// domain.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<RepartitionActivite>> ChargerListeRepartitionActivite(System.Nullable<int> domaineId, System.Guid dossierId, System.Guid exerciceId);
        
        /// <summary>
        /// Changes arrive as three separate collections: added RepartitionActivite objects,
        /// modified ones, and the Guids of removed ones. The reportN1 flag is sent with the whole
        /// batch.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeRepartitionActivite(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<RepartitionActivite> listeRepartitionAjoutees, System.Collections.Generic.List<RepartitionActivite> listeRepartitionModifiees, System.Collections.Generic.List<System.Guid> listeRepartitionSupprimees, bool reportN1);
    }
    
    [System.ServiceModel.ServiceContractAttribute(Name="IRepartitionAnalytiqueEmpruntContratService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IRepartitionAnalytiqueEmpruntContratServiceDynamic_ForWCF {
        
        /// <summary>
        /// The BusinessResult has no payload, so codeActivite and codeDecoupe come back only
        /// through the out parameters in the reply message. Note that the exercice argument is
        /// named idExercice here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult RecupererAffAnaEmpruntContratEdition(System.Guid dossierId, System.Guid entiteId, System.Guid idExercice, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenance, out string codeActivite, out string codeDecoupe);
    }
    
    [System.ServiceModel.ServiceContractAttribute(Name="IRepartitionAnalytiqueImmoStockService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IRepartitionAnalytiqueImmoStockServiceDynamic_ForWCF {
        
        /// <summary>
        /// The item is given by the account string, the int nrImmo and the string nrImmo2, together
        /// with a ProvenanceRepartitionImmo value, within one dossier and exercice.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LigneAffectationAnaImmoStock>> ChargerRepartitionAnalytiqueImmo(System.Guid dossierId, System.Guid exerciceId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionImmo provenance, string compte, int nrImmo, string nrImmo2);
        
        /// <summary>
        /// Stock lines are addressed by an axe Guid, an int codeLigne and the classe and categorie
        /// strings.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LigneAffectationAnaLigneStock>> ChargerRepartitionAnalytiqueStock(System.Guid dossierId, System.Guid exerciceId, System.Guid axeId, int codeLigne, string classe, string categorie);
        
        /// <summary>
        /// Takes the stock allocation lines together with a ParamStocksApproGL object from the
        /// Stocks namespace and returns only a status.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult GererRepartAnaPourTransfertVersModuleStock(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<LigneAffectationAnaLigneStock> listeAffectationLigneStock, Lanlavik.Compta.ComptaGenerale.Stocks.ParamStocksApproGL paramStocksApproGL);
    }
    
    [System.ServiceModel.ServiceContractAttribute(Name="IRepartitionAnalytiqueService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IRepartitionAnalytiqueServiceDynamic_ForWCF {
        
        /// <summary>
        /// Bulk form. Unlike the single-entity save below, no dossier or exercice argument
        /// accompanies the list.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerRepartitionsAnalytiques(System.Collections.Generic.List<RepartitionAnalytiqueGenerique> listeRepartitionGenerique);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerRepartitionAnalytique(System.Guid dossierId, System.Guid exerciceId, System.Guid entiteId, System.Collections.Generic.List<LigneAffectationAnalytique> listeAffectation, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenanceRepartition);
        
        /// <summary>
        /// exerciceId is nullable in this bulk delete but mandatory in the single delete below.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerRepartitionsAnalytiques(System.Guid dossierId, System.Nullable<System.Guid> exerciceId, System.Collections.Generic.List<System.Guid> listeEntiteIdRepartie, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenanceRepartition);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerRepartitionAnalytique(System.Guid dossierId, System.Guid exerciceId, System.Guid entiteIdRepartie, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenanceRepartition);
        
        /// <summary>
        /// The two loading operations take an int domaineId, which the save and delete operations
        /// of this contract do not.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<RepartitionAnalytiqueGenerique>> ChargerRepartitionsAnalytiques(int domaineId, System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<System.Guid> listeEntiteIdRepartie, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenanceRepartition);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LigneAffectationAnalytique>> ChargerRepartitionAnalytique(int domaineId, System.Guid dossierId, System.Guid exerciceId, System.Guid entiteIdRepartie, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenanceRepartition);
    }
    
    [System.ServiceModel.ServiceContractAttribute(Name="ISaisieValeurQuantiteService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ISaisieValeurQuantiteServiceDynamic_ForWCF {
        
        /// <summary>
        /// Returns a list of ActiviteQuantite and not only a status.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ActiviteQuantite>> EnregistrerListeValeurQuantite(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ActiviteQuantite> listeActiviteQuantite, bool reportN1);
        
        /// <summary>
        /// Takes an IEnumerable of exercice Guids, so several exercices of one dossier are handled
        /// in one call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SynchroniserCumulValeurQuantite(System.Guid dossierId, System.Collections.Generic.IEnumerable<System.Guid> listeExercice);
    }
    
    [System.ServiceModel.ServiceContractAttribute(Name="ISupportAnalytiqueService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ISupportAnalytiqueServiceDynamic_ForWCF {
        
        /// <summary>
        /// Takes no argument and returns dossier Guids. Each one can be passed to
        /// CorrigerAffectationsDossier, which handles one dossier per call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeDossierIdAvecAffectationCassee();
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<RetourCorrectionAffectationsDossier> CorrigerAffectationsDossier(System.Guid dossierId);
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages {
    [System.ServiceModel.ServiceContractAttribute(Name="IActiviteReferenceService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IActiviteReferenceServiceDynamic_ForWCF {
        
        /// <summary>
        /// Takes only a dossierId, with no exercice.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ActiviteReference>> ChargerListeActiviteReference(System.Guid dossierId);
    }
    
    /// <summary>
    /// Exposed as IActiviteService. Its two paged overloads are renamed on the wire. ReporterSurN1
    /// also appears in IAxeService and IQuantiteService without conflict, because operation names
    /// only have to be unique within one contract.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="IActiviteService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IActiviteServiceDynamic_ForWCF {
        
        /// <summary>
        /// The per-axe overload is published as ChargerListeActiviteParAxeParPage. The result's key
        /// type parameter is the same nullable Guid as the firstKey argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ChargerListeActiviteParAxeParPage")]
        Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<Activite>> ChargerListeActiviteParPage(System.Nullable<int> domaineId, System.Guid dossierId, System.Guid exerciceId, System.Guid axeAnalytiqueId, System.Nullable<System.Guid> firstKey);
        
        /// <summary>
        /// The per-exercice overload drops axeAnalytiqueId and is published as
        /// ChargerListeActiviteParExerciceParPage. Neither overload uses the bare method name
        /// ChargerListeActiviteParPage on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ChargerListeActiviteParExerciceParPage")]
        Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<Activite>> ChargerListeActiviteParPage(System.Nullable<int> domaineId, System.Guid dossierId, System.Guid exerciceId, System.Nullable<System.Guid> firstKey);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Activite> ChargerActiviteParId(System.Guid dossierId, System.Guid exerciceId, System.Guid activiteId);
        
        /// <summary>
        /// Takes the activity code as the ICodeActivite interface type, while the operations
        /// further down take the concrete CodeActivite.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Guid> ChargerActiviteId(System.Guid dossierId, System.Guid exerciceId, ICodeActivite codeActivite);
        
        /// <summary>
        /// Takes a whole Activite, with no separate dossier or exercice argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult MettreAJourGroupeActivite(Activite activite);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Activite>> ChargerListeActiviteParId(System.Nullable<int> domaineId, System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.IEnumerable<System.Guid> listeActiviteId);
        
        /// <summary>
        /// Batch save for one axe. Added and modified Activite lists and removed ids travel
        /// together, along with the avecLesValeurs and reportN1 flags.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeActivite(System.Guid dossierId, System.Guid exerciceId, System.Guid axeId, System.Collections.Generic.List<Activite> activiteAjoutees, System.Collections.Generic.List<Activite> activiteModifiees, System.Collections.Generic.List<System.Guid> activiteIdSupprimees, bool avecLesValeurs, bool reportN1);
        
        /// <summary>
        /// Parameter names, exercieId included, become element names in the request message, so
        /// renaming one changes the contract seen by the other side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LigneGroupeActivite>> ChargerListeLigneGroupeActivite(System.Guid dossierId, System.Guid anaAxeId, System.Guid exercieId, System.Guid anaActiviteId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> VerifierActiviteSupprimable(System.Guid dossierId, System.Guid exerciceId, System.Guid axeId, System.Guid activiteId);
        
        /// <summary>
        /// dossierEtalonMaitreId and domaineEtalonMaitreId are both nullable here, unlike
        /// CreerActiviteDepuisEtalon below, where every id is required and the domain is a plain
        /// int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerActiviteDepuisEtalonParCode(System.Guid dossierCibleId, System.Guid exerciceCibleId, CodeActivite codeActivite, System.Nullable<System.Guid> dossierEtalonMaitreId, System.Nullable<int> domaineEtalonMaitreId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerActiviteDepuisEtalon(System.Guid axeCibleId, System.Guid exerciceCibleId, System.Guid dossierCibleId, System.Guid activiteEtalonId, System.Guid axeEtalonId, System.Guid dossierEtalonId, int domaineEtalonId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ActiviteEtalon>> ChargerListeActiviteEtalon(System.Guid dossierId);
        
        /// <summary>
        /// masqueActivites is a CodeActivite and decoupeACreer a plain string. repriseValeur and
        /// reportN1 are independent flags, and only a status comes back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult DupliquerDecoupe(System.Guid dossierId, System.Guid exerciceId, System.Guid axeAnalytiqueId, CodeActivite masqueActivites, string decoupeACreer, bool repriseValeur, bool reportN1);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult CalculerActivitesCumulees(System.Guid dossierId, System.Guid exerciceId);
        
        /// <summary>
        /// Per-activity form, taking an axe and an activity id. ReporterListeSurN1 below takes a
        /// list of CodeActivite values instead, and both return a ResultatCreation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> ReporterSurN1(System.Guid dossierId, System.Guid exerciceId, System.Guid axeId, System.Guid activiteId, System.Guid exerciceN1Id);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> ReporterListeSurN1(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<CodeActivite> listeCodeActivite, System.Guid exerciceN1Id);
    }
    
    [System.ServiceModel.ServiceContractAttribute(Name="IAxeService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IAxeServiceDynamic_ForWCF {
        
        /// <summary>
        /// Returns a single Axe for the dossier and exercice. ChargerListeAxe below returns a list
        /// and also takes a nullable domain.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Axe> ChargerAxe(System.Guid dossierId, System.Guid exerciceId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Axe>> ChargerListeAxe(System.Nullable<int> domaineId, System.Guid dossierId, System.Guid exerciceId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Axe>> ChargerListeAxeEtalon(System.Guid dossierEtalonId, int domaineEtalonId);
        
        /// <summary>
        /// Takes the Axe object with a nullable domain. No dossier or exercice argument is passed
        /// separately.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerAxe(Axe axe, System.Nullable<int> domaineId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> ReporterSurN1(System.Guid dossierId, System.Guid exerciceId, System.Guid axeId, System.Guid exerciceN1Id);
    }
    
    [System.ServiceModel.ServiceContractAttribute(Name="IModeleQuantiteService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IModeleQuantiteServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ModeleQuantite>> ChargerListeModeleSaisieQuantite(System.Guid dossierId, System.Guid exerciceId);
        
        /// <summary>
        /// Takes only a dossierId, with no exercice, unlike the loading operation above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ModeleQuantite>> ChargerListeModeleQuantiteFusionEtalon(System.Guid dossierId);
        
        /// <summary>
        /// Same three-collection shape as the other batch saves: added and modified ModeleQuantite
        /// lists, plus the Guids of removed ones.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeModeleQuantite(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<ModeleQuantite> modeleQuantiteAjoutes, System.Collections.Generic.List<ModeleQuantite> modeleQuantiteModifies, System.Collections.Generic.List<System.Guid> modeleQuantiteIdSupprimes);
    }
    
    [System.ServiceModel.ServiceContractAttribute(Name="IQuantiteService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IQuantiteServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Quantite>> ChargerListeQuantite(System.Nullable<int> domaineId, System.Guid dossierId, System.Guid exerciceId);
        
        /// <summary>
        /// The two SupprimerListeQuantite overloads differ only by exerciceId. This one is
        /// explicitly given the method name itself, and the other is published as
        /// SupprimerListeQuantiteParExercice. Items to delete are strings, not Guids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="SupprimerListeQuantite")]
        Lanlavik.Data.BusinessResult SupprimerListeQuantite(System.Guid dossierId, System.Collections.Generic.IEnumerable<string> listeASupprimer);
        
        [System.ServiceModel.OperationContractAttribute(Name="SupprimerListeQuantiteParExercice")]
        Lanlavik.Data.BusinessResult SupprimerListeQuantite(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.IEnumerable<string> listeASupprimer);
        
        /// <summary>
        /// Unlike the delete operations, saving identifies removed quantities by Guid, next to the
        /// added and modified Quantite lists.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeQuantite(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<Quantite> quantiteAjoutees, System.Collections.Generic.List<Quantite> quantiteModifiees, System.Collections.Generic.List<System.Guid> quantiteIdSupprimees, bool estReportN1);
        
        /// <summary>
        /// ChargerQuantite is overloaded by Guid id and by string code. Both wire names are set
        /// explicitly, ChargerQuantiteParId and ChargerQuantiteParCode, so neither one uses the
        /// bare method name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ChargerQuantiteParId")]
        Lanlavik.Data.BusinessResult<Quantite> ChargerQuantite(System.Guid dossierId, System.Guid exerciceId, System.Guid quantiteId);
        
        [System.ServiceModel.OperationContractAttribute(Name="ChargerQuantiteParCode")]
        Lanlavik.Data.BusinessResult<Quantite> ChargerQuantite(System.Guid dossierId, System.Guid exerciceId, string quantiteCode);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> VerifierQuantiteSupprimable(System.Guid dossierId, System.Guid exerciceId, System.Guid quantiteId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Quantite>> ChargerListeQuantiteEtalon(System.Guid dossierId);
        
        /// <summary>
        /// dossierEtalonMaitreId and domaineEtalonMaitreId are nullable, while
        /// CreerQuantiteDepuisEtalon below requires the etalon dossier and an int domain.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerQuantiteDepuisEtalonParCode(System.Guid dossierCibleId, System.Guid exerciceCibleId, string codeQuantite, System.Nullable<System.Guid> dossierEtalonMaitreId, System.Nullable<int> domaineEtalonMaitreId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerQuantiteDepuisEtalon(System.Guid dossierCibleId, System.Guid exerciceCibleId, System.Guid quantiteEtalonId, System.Guid dossierEtalonId, int domaineEtalonId);
        
        /// <summary>
        /// Reads from an etalon dossier and int domain and takes no exercice argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Quantite> ChargerQuantiteDepuisEtalonParId(System.Guid dossierEtalonId, int domaineEtalonId, System.Guid quantiteId);
        
        /// <summary>
        /// Same per-item report pattern as the activity and axe versions, returning a
        /// ResultatCreation for the exercice given as exerciceN1Id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> ReporterSurN1(System.Guid dossierId, System.Guid exerciceId, System.Guid quantiteId, System.Guid exerciceN1Id);
    }
}
