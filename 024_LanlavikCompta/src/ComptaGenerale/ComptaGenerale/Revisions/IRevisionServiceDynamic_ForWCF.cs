/*
 * Declares the main WCF contract for révision work: the periodic work programme (ProgTrvPerio) and
 * its branches, work sheets, comments and responses, CptPerioVisa records and the Deviser
 * operations on account lists, programme version associations, and a user's access level. Most
 * operations are keyed by dossierId and periodeId. Branches are addressed either by a technical id
 * or by a functional id (idFonctionnel), so callers must pass the kind each operation names. Loads
 * and checks return the generic BusinessResult, and saves, modifications and deletions return the
 * plain one. The exceptions are DeviserSupervisaListeCompte and DeviserListeCompte, which return a
 * bool.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    [global::System.ServiceModel.ServiceContractAttribute(Name="IRevisionService")]
    [global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IRevisionServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// The result lists strings for the given dossier and période inside the BusinessResult.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ChargerListeDictionnaireACalculer(global::System.Guid dossierId, global::System.Guid periodeId);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<FeuilTrvEdiInfoCle>> ChargerFeuilTrvEdiCritereAbsent(global::System.Guid dossierId, global::System.Guid periodeId);
        
        /// <summary>
        /// The workbook comes back as a byte array inside the BusinessResult, so its whole content
        /// travels in one buffered message rather than through the streaming contract.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<byte[]> ChargerClasseur(global::System.Guid dossierId, global::System.Guid periodeId, global::System.Guid brancheId);
        
        /// <summary>
        /// periodeId comes before dossierId here, the reverse of most operations. Both are Guids,
        /// so swapped arguments compile and query the wrong keys without any error.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<FeuilTrvDossierLookupEntite>> ChargerFeuillesPourLookup(global::System.Guid periodeId, global::System.Guid dossierId);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<bool> VerifierLienEcritureEnRevision(global::System.Guid dossierId, global::System.Guid periodeId, global::System.Guid ecritureId);
        
        /// <summary>
        /// estPeriodeRenseignee is a flag sent alongside periodeId. The contract does not define
        /// how the implementation treats periodeId when the flag is false.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<string> ChargerCodeProgTrvPerio(global::System.Guid dossierId, global::System.Guid periodeId, bool estPeriodeRenseignee);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ProgTrvPerioBranche>> ChargerListeCycleProgTrvAssocieDossier(global::System.Guid dossierId, global::System.Guid periodeId);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<ProgTrvPerioBranche> ChargerProgTrvPerioBranche(global::System.Guid dossierId, global::System.Guid periodeId, global::System.Guid brancheId);
        
        /// <summary>
        /// This operation takes two period ids, periodePId and periodePMoins1Id. The branch is
        /// given by idFonctionnelBranche rather than by a technical brancheId, unlike
        /// ChargerProgTrvPerioBranche above.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<ProgTrvPerioBranche> ChargerProgTrvPerioBranchePMoins1(global::System.Guid dossierId, global::System.Guid periodePId, global::System.Guid periodePMoins1Id, global::System.Guid idFonctionnelBranche);
        
        /// <summary>
        /// The comments are selected by a functional branch id and a TypeCommentaireAttendu, the
        /// same keys that EnregistrerListeCommentairePourModaleComPeriode uses to save them.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ProgTrvPerioBrancheCommentaire>> ChargerListeCommentairePerioBrancheParIdFonctionnelBranche(global::System.Guid dossierId, global::System.Guid periodeId, global::System.Guid idFonctionnelBranche, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeCommentaireAttendu typeCommentaire);
        
        /// <summary>
        /// estFTDemande is a flag forwarded with the functional id.
        /// DonnerIdFonctionnelBranchePerioConsultation below maps in the other direction, from a
        /// technical id to a functional one.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<ProgTrvPerioBranche> ChargerProgTrvPerioBrancheDepuisIdFonctionnel(global::System.Guid dossierId, global::System.Guid periodeId, global::System.Guid idFonctionnel, bool estFTDemande);
        
        /// <summary>
        /// This operation is keyed by idColla only, with no dossier or period. The nullable int
        /// result can be empty even when the call succeeds.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<global::System.Nullable<int>> ChargerNiveauAccesRevisionUtilisateur(global::System.Guid idColla);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<bool> VerifierExistenceProgTrvPerio(global::System.Guid dossierId, global::System.Guid periodeId);
        
        /// <summary>
        /// This loads one CptPerioVisa selected by TypeVisa. ChargerListeCptPerioVisa takes no
        /// TypeVisa and returns a list for the same dossier, account and period.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<CptPerioVisa> ChargerCptPerioVisa(global::System.Guid dossierId, global::System.Guid compteId, global::System.Guid periodeId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeVisa typeVisa);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CptPerioVisa>> ChargerListeCptPerioVisa(global::System.Guid dossierId, global::System.Guid compteId, global::System.Guid periodeId);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<ProgTrvPerio> ChargerProgTrvPerioCycle(global::System.Guid dossierId, global::System.Guid periodeId);
        
        /// <summary>
        /// The result is a nullable Guid, so a successful call can still report that no functional
        /// id exists for idTechnique.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<global::System.Nullable<global::System.Guid>> DonnerIdFonctionnelBranchePerioConsultation(global::System.Guid dossierId, global::System.Guid periodeId, global::System.Guid idTechnique);
        
        /// <summary>
        /// This operation is keyed by a test-dossier flag and the current user's perimetre Guid
        /// instead of a dossier id.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<VersionPrgTrvAsso>> ChargerProgTrvAssociables(bool dossierEnTest, global::System.Guid perimetreUtilisateurCourant);
        
        /// <summary>
        /// domaineId is an int, as in the other domaine-scoped operations of this contract. The
        /// result is a nullable Guid that may be empty.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<global::System.Nullable<global::System.Guid>> ChargerVersionPrgTrvDefaut(int domaineId, global::System.Guid dossierId, global::System.Guid periodeId);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<VersionPrgTrvAsso> ChargerVersionPrgTrvAssocie(global::System.Guid dossierId, global::System.Guid periodeId);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<bool> VerifierProgTrvActif(global::System.Guid dossierId, global::System.Guid periodeId);
        
        /// <summary>
        /// Returns a dictionary from Guid to bool for the supplied ProgTrvPerioBrancheIntervCpt
        /// list. periodeIdSituation, dtDeb and dtFin are nullable and may be sent as null.
        /// tailleNumeroCompte is an int here, whereas the lettrage and règlement contracts pass the
        /// account-number size as a short, which widens to int without loss.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<global::System.Guid, bool>> ProgTrvPerioBrancheIntervCptToutVise(global::System.Guid dossierId, global::System.Nullable<global::System.Guid> periodeIdSituation, global::System.Guid periodeId, global::System.Nullable<global::System.DateTime> dtDeb, global::System.Nullable<global::System.DateTime> dtFin, int tailleNumeroCompte, System.Collections.Generic.List<ProgTrvPerioBrancheIntervCpt> listeProgTrvPerioBrancheIntervCpt);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<InfosFeuilTrvConsultationAide> ChargerInfosFeuilTrvConsultationAide(global::System.Guid dossierId, global::System.Guid periodeId, global::System.Guid brancheId);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.InfoRevisionPourBalance> ChargerInfoRevisionPourBalance(global::System.Guid dossierId, global::System.Guid periodeId);
        
        /// <summary>
        /// The CptPerioVisa lists for a whole dossier and period come back grouped in a dictionary
        /// keyed by Guid, instead of one account per call as in ChargerListeCptPerioVisa.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<global::System.Guid, System.Collections.Generic.List<CptPerioVisa>>> ChargerDicoListeCptPerioVisa(global::System.Guid dossierId, global::System.Guid periodeId);
        
        /// <summary>
        /// libelleFeuille and estSpecifiquePeriode travel as separate arguments next to the
        /// ProgTrvPerioBrancheFeuilTrv entity rather than inside it.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult ModifierProgTrvPerioBrancheFeuilTrv(ProgTrvPerioBrancheFeuilTrv feuilTrv, string libelleFeuille, bool estSpecifiquePeriode);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult AjouterProgTrvPerioBranche(ProgTrvPerioBranche branche);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult EnregistrerCptPerioVisa(CptPerioVisa visa);
        
        /// <summary>
        /// This is the batch form of EnregistrerCptPerioVisa above, saving a whole list of
        /// CptPerioVisa in one call.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult EnregistrerListeCptPerioVisa(System.Collections.Generic.List<CptPerioVisa> listeVisa);
        
        /// <summary>
        /// Both Deviser operations take a list of account ids for a dossier and period and return a
        /// bool inside the BusinessResult. DeviserListeCompte adds an OrigineVisa argument that
        /// this one does not take.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<bool> DeviserSupervisaListeCompte(global::System.Guid dossierId, global::System.Guid periodeId, System.Collections.Generic.List<System.Guid> listeCompteId);

        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<bool> DeviserListeCompte(global::System.Guid dossierId, global::System.Guid periodeId, System.Collections.Generic.List<System.Guid> listeCompteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.OrigineVisa origine);
        
        /// <summary>
        /// etatAttenduVisa is a nullable EtatVisa and may be omitted. The user is passed as a
        /// string here, unlike ChargerNiveauAccesRevisionUtilisateur, which identifies the user by
        /// a Guid.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult EnregistrerVisaCptCentraNonMvt(global::System.Guid dossierId, global::System.Guid periodeId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeVisa typeVisa, global::System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa> etatAttenduVisa, string utilisateurCourant);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult EnregistrerAssocPrgTrv(ProgTrvPerio prgTrvPerio);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult EnregistrerListeProgTrvPerioBrancheReponse(System.Collections.Generic.List<ProgTrvPerioBrancheReponse> listeReponse);
        
        /// <summary>
        /// The branch is named by brancheIdFonctionnel, and its new code and libelle are passed as
        /// strings along with estSpecifiqueExo.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult ModifierProgTrvPerioBranche(int domaineId, global::System.Guid dossierId, global::System.Guid periodeId, global::System.Guid brancheIdFonctionnel, string code, string libelle, bool estSpecifiqueExo);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult EnregistrerListeCommentairePourModaleComPeriode(global::System.Guid dossierId, global::System.Guid periodeId, global::System.Guid idFonctionnelBranche, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeCommentaireAttendu typeCommentaire, System.Collections.Generic.List<ProgTrvPerioBrancheCommentaire> listeCommentaireBrancheAEnregistrer);
        
        /// <summary>
        /// Deletion is keyed by domaineId, dossierId and periodeId, while EnregistrerAssocPrgTrv
        /// above takes a whole ProgTrvPerio instead.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult SupprimerAssocPrgTrv(int domaineId, global::System.Guid dossierId, global::System.Guid periodeId);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult SupprimerAssocProgTrvBrancheFTEcriture(int domaineId, global::System.Guid dossierId, global::System.Guid ecritureId);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<bool> PossedeIntervalleCompte(global::System.Guid dossierId, global::System.Guid periodeId, global::System.Guid idFonctBranche);
        
        /// <summary>
        /// As in ChargerFeuillesPourLookup, periodeId comes before dossierId. Both are Guids, so
        /// the compiler does not catch swapped arguments.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<bool> VerifierExisteCodeFeuilTrv(global::System.Guid periodeId, global::System.Guid dossierId, string codeFeuil);
        
        /// <summary>
        /// All report settings travel in the single ConteneurReportDossierTravail object.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult ReporterDossierTravail(ConteneurReportDossierTravail conteneurParametreReportDossierTravail);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<bool> AssoContientSupervisa(global::System.Guid dossierId, global::System.Guid periodeId);
    }
}
