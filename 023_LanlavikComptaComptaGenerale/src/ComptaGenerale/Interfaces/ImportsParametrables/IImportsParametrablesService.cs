/*
 * These interfaces declare four WCF service contracts for parameterised imports: the import runs
 * of a dossier, a separate contract for streamed CSV and file transfers, the interface
 * configurations attached to a dossier, and the interface settings kept per domain. Each contract
 * derives from IServiceBase and carries ServiceContract and StandardFaults. Operations name their
 * target either with a ParamCollaboratif or with explicit ids, usually a dossier Guid with a
 * domain int. Most return a BusinessResult or BusinessResult<T>; the streaming operations and the
 * external file import return their own types instead.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Contract for ImportDossier records and their lines, anomalies and state. Operation names
    /// must stay unique within one WCF contract, so any new overload here needs a distinct name or
    /// an explicit OperationContract Name.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IImportDossierService : IServiceBase
    {
        [OperationContract]
        BusinessResult AjouterImportDossier(ImportDossier importDossier);

        [OperationContract]
        BusinessResult SupprimerCleRupture(ImportDossier importDossier);

        /// <summary>
        /// Loads one ImportDossier from a ParamCollaboratif. The next operation loads the same kind
        /// of record from explicit ids. Both take a NiveauContenuImportDossier that selects how
        /// much of the record is requested.
        /// </summary>
        [OperationContract]
        BusinessResult<ImportDossier> ChargerImportDossierParParamId(ParamCollaboratif paramCollaboratif, NiveauContenuImportDossier niveauContenu);

        /// <summary>
        /// Four identifiers are passed separately: three Guids and the domain as an int. Their
        /// order matters because the three Guids share one type, so the compiler cannot catch a
        /// caller that swaps them.
        /// </summary>
        [OperationContract]
        BusinessResult<ImportDossier> ChargerImportDossierParId(Guid dossierId, Guid interfaceDossierId, Guid importDossierId, int domaineId, NiveauContenuImportDossier niveauContenu);

        [OperationContract]
        BusinessResult<List<ImportDossier>> ChargerListeImportDossierParParamId(ParamCollaboratif paramCollaboratif, NiveauContenuImportDossier niveauContenu);

        [OperationContract]
        BusinessResult<List<ImportDossier>> ChargerListeImportDossier(Guid dossierId, Guid interfaceDossierId, int domaineId, NiveauContenuImportDossier niveauContenu);

        [OperationContract]
        BusinessResult ModifierListeImportDossier(List<ImportDossier> listeImportDossier);

        /// <summary>
        /// The TypeInterface argument is nullable, so callers may send null. What the
        /// implementation does with null is not set by this contract.
        /// </summary>
        [OperationContract]
        BusinessResult ModifierImportDossier(ImportDossier importDossier, TypeInterface? typeInterface);
        [OperationContract]
        BusinessResult SuprimerImportDossier(ParamCollaboratif paramCollaboratif);

        [OperationContract]
        BusinessResult ArreterTraitementImport(ParamCollaboratif paramCollaboratif);

        [OperationContract]
        BusinessResult<List<ImportDossier>> ChargerListeImportDossierDetail(ParamCollaboratif paramCollaboratif, NiveauContenuImportDossier niveauContenu);

        [OperationContract]
        BusinessResult<List<Tuple<string, string>>> ChargerListeCompteEntreeImportLigne(ParamCollaboratif paramImportsDossiers);

        [OperationContract]
        BusinessResult<List<string>> ChargerListeJournauxEntreeImportLigne(ParamCollaboratif paramImportsDossiers);

        [OperationContract]
        BusinessResult<List<string>> ChargerListeActivitesEntreeImportLigne(ParamCollaboratif paramImportsDossiers);

        [OperationContract]
        BusinessResult<List<string>> ChargerListeTVAEntreeImportLigne(ParamCollaboratif paramImportsDossiers);

        [OperationContract]
        BusinessResult<List<string>> ChargerListeModeReglementEntreeImportLigne(ParamCollaboratif paramImportsDossiers);

        [OperationContract]
        BusinessResult EnregistrerImportDossierSansModifierEtat(ImportDossier importDossier);

        /// <summary>
        /// The requested line count is a plain int; the signature does not restrict zero or
        /// negative values.
        /// </summary>
        [OperationContract]
        BusinessResult<ImportDossierFlux> SelectionnerNPremiereLigne(ParamCollaboratif paramCollaboratif, int nbLignes);

        [OperationContract]
        BusinessResult<ImportDossierSynthese> ChargerImportDossierSynthese(ParamCollaboratif paramCollaboratif); 

        [OperationContract]
        BusinessResult<List<ImportDossierLigneAnomalie>> ChargerListeAnomalie(ParamCollaboratif paramCollaboratif, FiltreAnomalieGravite filtreAnomalieGravite, FiltreResultatTraitement filtreResultatTraitement);

        /// <summary>
        /// Paged variant of ChargerListeAnomalie, with range and page passed as ints before the two
        /// filters. The unpaged operation above takes the same filters without them.
        /// </summary>
        [OperationContract]
        BusinessResult<List<ImportDossierLigneAnomalie>> ChargerListeAnomalieAvecPagination(ParamCollaboratif paramCollaboratif, int range, int page, FiltreAnomalieGravite filtreAnomalieGravite, FiltreResultatTraitement filtreResultatTraitement);

        [OperationContract]
        BusinessResult<List<ImportLigneResultat>> ChargerListeLigneAvecPagination(ParamCollaboratif paramImportsDossiers, int range, int page, TypeInterface typeInterface, FiltreResultatTraitement filtreResultatTraitement);

        /// <summary>
        /// The line is identified by a Guid while the entry id travels as a string. Both are passed
        /// together with the gravity filter.
        /// </summary>
        [OperationContract]
        BusinessResult<List<ImportLigneResultat>> ChargerLigneAssocieeAnomalie(ParamCollaboratif paramCollaboratif, TypeInterface typeInterface, Guid ligneId, string ecritureId, FiltreAnomalieGravite filtreAnomalieGravite);

        [OperationContract]
        BusinessResult SupprimerLignesEtAnomaliesImport(ParamCollaboratif paramCollaboratif);

        [OperationContract]
        BusinessResult<List<ImportDossierLigneAnomalie>> ChargerListeAnomalieParLigneId(ParamCollaboratif paramCollaboratif, Guid ligneId, string ecritureId, FiltreAnomalieGravite filtreAnomalieGravite);

        [OperationContract]
        BusinessResult<List<CompteCreationParam>> ChargerListeCompte(int domaineId, Guid dossierId, Guid importDossierId);

        /// <summary>
        /// The lines to delete are selected by a list of EtatLigne values. What an empty or
        /// duplicated list does is decided by the implementation.
        /// </summary>
        [OperationContract]
        BusinessResult SupprimerImportDossierLigneSelonEtat(ParamCollaboratif paramCollaboratif, List<EtatLigne> listeEtatLigne);
        
        [OperationContract]
        BusinessResult SupprimerListeImportDossierLigneAnomalieSelonDescription(ParamCollaboratif paramCollaboratif, List<DescriptionAnomalie> listeDescriptionAnomalie);

        [OperationContract]
        BusinessResult AjouterModifierListeInfoLigneStructureAvecAnomalie(ParamCollaboratif paramCollaboratif, List<ImportLigneInfoStructurees> listImportLigneInfoStructurees );

        [OperationContract]
        BusinessResult AjouterListeInfoLigneStructureAvecAnomalie(List<ImportLigneInfoStructurees> listImportLigneInfoStructurees);

        [OperationContract]
        BusinessResult<List<List<string>>> ChargerListeDonneePretraite(ParamCollaboratif paramImportsDossiers);

        /// <summary>
        /// The blank line does not detach the attribute, so this is still a contract operation.
        /// Unlike its neighbours, it takes and returns types from the External namespace rather
        /// than a BusinessResult.
        /// </summary>
        [OperationContract]

        Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.RetourImportFichierECRV1 ImporterFichierTortaliaStandard(Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportFichierECRParamV1 importFichierECRParam);

        /// <summary>
        /// The same operation name also exists on IInterfaceParametrageService with explicit ids.
        /// There is no clash because the two names sit in separate contracts.
        /// </summary>
        [OperationContract]
        BusinessResult VerifierSuppressionEstPossibleDansImport(ParamCollaboratif paramImportsDossiers, bool estDemandeUtilisateurExterne);

        /// <summary>
        /// The target state is nullable, and the updated ImportDossier comes back in the result.
        /// </summary>
        [OperationContract]
        BusinessResult<ImportDossier> ChangerEtatImportDossier(ParamCollaboratif paramCollaboratif, EtatImportDossier? etatImportDossier);
        
        [OperationContract]
        BusinessResult<Progiciel.Data.Treatment.TreatmentReport> ChargerDernierRapportTraitement(Guid fonctionnelId);

        [OperationContract]
        BusinessResult<EtatImportDossier> Etatimportdossier(ParamCollaboratif paramImportsDossiers);

        /// <summary>
        /// Only ids are passed, three values in all. Given the Asynchrone suffix, callers should
        /// not take a returned result as proof that processing has finished.
        /// </summary>
        [OperationContract]
        BusinessResult DemarrerTraitementImportParamAsynchrone(int domaineId, Guid dossierId, Guid importDossierId);

        /// <summary>
        /// Receives the current ImportDossier together with its previous state, so the
        /// implementation can compare the old and new states.
        /// </summary>
        [OperationContract]
        BusinessResult TraitementChangementEtatImport(ImportDossier importCourant, EtatImportDossier ancienEtatImport);

        [OperationContract]
        BusinessResult<bool> MiseAJourEtatImport(ImportDossier importDossier);   

        /// <summary>
        /// Takes a whole BusinessResult wrapping the line list rather than the bare list. That
        /// wrapper type must therefore be serialisable by WCF for remote calls to this operation to
        /// work.
        /// </summary>
        [OperationContract]
        BusinessResult <List<ImportLigneResultat>> ConstruireListeImportDossierResultat(ParamCollaboratif paramCollaboratif, BusinessResult<List<ImportLigneInfoStructurees>> brListeLigne, TypeInterface typeInterface);
    }


    /// <summary>
    /// Contract kept apart from IImportDossierService for the operations that exchange
    /// StreamResponse or file payloads. Each takes a single parameter object instead of separate
    /// arguments.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IImportDossierStreamingService : IServiceBase
    {
        [OperationContract]
        Lanlavik.ServiceModel.Streaming.StreamResponse ChargerListeAnomalieCsv(ParamChargerListeCsv paramChargerListeCsv);

        [OperationContract]
        Lanlavik.ServiceModel.Streaming.StreamResponse ChargerListeImportLigneCsv(ParamChargerListeCsv paramChargerListeCsv);

        /// <summary>
        /// Sends a ParamEnregistrerFichierFlux and returns a RetourEnregistrerFichier, not a
        /// BusinessResult. Callers therefore read the outcome from that return type.
        /// </summary>
        [OperationContract]
        RetourEnregistrerFichier EnregistrerImportDossierFlux(ParamEnregistrerFichierFlux paramEnregistrerFichierFlux);
    }

    /// <summary>
    /// Contract for InterfaceDossier records: loading, ordering, editing, duplication and column or
    /// currency lookups.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IInterfaceDossierService : IServiceBase
    {
        [OperationContract]
        BusinessResult<List<InterfaceDossier>> ChargerListeInterfaceDossier (Guid dossierId, int domaineId, NiveauContenuInterfaceDossier niveauContenuInterfaceDossier);

        [OperationContract]
        BusinessResult ModifierOrdreListeInterfaceDossier(List<InterfaceDossierOrdre> listeInterfaceDossier);

        [OperationContract]
        BusinessResult ModifierInterfaceDossier(InterfaceDossier interfaceDossier);

        [OperationContract]
        BusinessResult SupprimerInterfaceDossier(ParamCollaboratif paramCollaboratif);

        /// <summary>
        /// The three nullable etalon arguments are independent in the signature. A caller may set
        /// any subset of them, and the contract does not require them to be given together.
        /// </summary>
        [OperationContract]
        BusinessResult AjouterInterfaceDossier(InterfaceDossier interfaceDossier, Guid? interfaceEtalonDossierId, Guid? interfaceEtalonId, int? interfaceEtalonDomaineId);

        [OperationContract]
        BusinessResult<InterfaceDossier> ChargerInterfaceDossierParId(Guid interfaceDossierId,int domaineId, Guid dossierId, NiveauContenuInterfaceDossier niveauContenuInterfaceDossier);

        [OperationContract]
        BusinessResult<InterfaceDossier> ChargerInterfaceDossierParParamId(ParamCollaboratif paramCollaboratif, NiveauContenuInterfaceDossier niveauContenuInterfaceDossier);

        /// <summary>
        /// Each tuple pairs a Guid with an int, in the order given by the parameter name. One call
        /// can therefore ask for interfaces across several dossier and domain pairs.
        /// </summary>
        [OperationContract]
        BusinessResult<List<InterfaceDossier>> ChargerListeInterfaceDossierEtalon(List<Tuple<Guid,int>> listeCoupleDossierIdDomaineIdEtalon, NiveauContenuInterfaceDossier niveauContenuInterfaceDossier);

        [OperationContract]
        BusinessResult<InterfaceDossier> ChargerInterfaceDossierPreference(ParamCollaboratif paramCollaboratif, NiveauContenuInterfaceDossier niveauContenuInterfaceDossier);
        
        [OperationContract]
        BusinessResult<InterfaceDossierSurcharge> EstSurchargerTableCorrespondance(ParamCollaboratif paramImportsDossiers);

        /// <summary>
        /// The two overloads that follow differ in how the target is given: separate ids here, a
        /// ParamCollaboratif in the next one. Both return the updated InterfaceDossier.
        /// </summary>
        [OperationContract]
        BusinessResult<InterfaceDossier> ModifierSurchargeCorrespondance(Guid dossierId, int domaineId, Guid interfaceDossierId, TypeTableCorrespondance typeTableCorrespondance, bool estSurcharge);

        [OperationContract]
        BusinessResult<InterfaceDossier> ModifierSurchargeCorrespondanceParParamId(ParamCollaboratif paramCollaboratif, TypeTableCorrespondance typeTableCorrespondance, bool estSurcharge);

        [OperationContract]
        BusinessResult<List<InterfaceDossierColonne>> ChargerListeColonneDossier(ParamCollaboratif paramCollaboratif, TypeInterface typeInterface);

        [OperationContract]
        BusinessResult<List<InterfaceDossier>> ChargerListeInterfaceDossierDuplication(int domaineId);

        [OperationContract]
        BusinessResult<List<string>> ChargerListeCodeDevise();

        [OperationContract]
        BusinessResult<List<TypeCol>> ChargerListeTypeColonneInterface(InterfaceDossier interfaceDossier);

        /// <summary>
        /// Source and target are each given as a domain int and a dossier Guid. The two pairs have
        /// identical types, so the compiler will not catch swapped arguments.
        /// </summary>
        [OperationContract]
        BusinessResult DupliquerInterfaceDossierVersAutreDossier(int domaineIdSource, Guid dossierIdSource, int domaineIdCible, Guid dossierIdCible);

        [OperationContract]
        BusinessResult MarquerInterfaceDossierEstModifiee(int domaineId, Guid dossierId, Guid interfaceDossierId);
    }

    /// <summary>
    /// Contract for InterfaceParametrage definitions scoped by domaineId. It also covers the help
    /// and preprocessing files attached to them, plus formula testing.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IInterfaceParametrageService : IServiceBase
    {
        [OperationContract]
        BusinessResult<List<InterfaceParametrage>> ChargerListeInterfaceEnFonctionPerimetreDomaine(int domaineId);

        [OperationContract]
        BusinessResult<List<InterfaceParametrage>> ChargerListeInterfaceParListeId(IEnumerable<IdentifiantInterfaceParametrage> listeInterfaceParamId);

        /// <summary>
        /// The content-level enum is written with its full namespace even though a using directive
        /// already brings in that namespace.
        /// </summary>
        [OperationContract]
        BusinessResult<InterfaceParametrage> ChargerInterfaceParId(Guid interfaceParamId, int domaineId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuInterfaceParametrage niveauContenu);

        [OperationContract]
        BusinessResult SupprimerInterfaceParametrage(int domaineId, Guid interfaceParametrageId);

        [OperationContract]
        BusinessResult EnregistrerInterfaceParametrage(InterfaceParametrage interfaceParametrage);

        [OperationContract]
        BusinessResult<List<InterfaceParametrage>> ChargerListeInterfacePourParametrage(int domaineId);

        [OperationContract]
        BusinessResult<List<InterfaceParametrage>> ChargerListeInterfaceParDomaine(int domaineId);

        [OperationContract]
        BusinessResult EnregistrerInterfaceDomaine(InterfaceDomaine interfaceDomaine);

        [OperationContract]
        BusinessResult SupprimerFichierAide(int domaineId, Guid interfaceParametrageId);

        [OperationContract]
        BusinessResult SupprimerFichierPreTraitement(int domaineId, Guid interfaceParametrageId);

        /// <summary>
        /// Takes a full Dossier object plus an import Guid and an exercice Guid. The
        /// IImportDossierService version takes a ParamCollaboratif instead.
        /// </summary>
        [OperationContract]
        BusinessResult VerifierSuppressionEstPossibleDansImport(int domaineId, Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier, Guid importDossierId, Guid exerciceId, bool estDemandeUtilisateurExterne);

        [OperationContract]
        BusinessResult<string> TesterFormule(ImportValeurChamps colonneValeurChamps, List<ImportValeurChamps> listeColonneValeur);

        /// <summary>
        /// Each tuple returned pairs a Guid with a string. The next operation loads a single
        /// InterfaceDossier by its Guid.
        /// </summary>
        [OperationContract]
        BusinessResult<List<Tuple<Guid, string>>> ChargerListeInterfaceDossierPourDelphi(int domaineId, Guid dossierId);

        [OperationContract]
        BusinessResult<InterfaceDossier> ChargerInterfaceDossierPourDelphi(int domaineId, Guid dossierId, Guid interfaceDossierId);

    }
}
