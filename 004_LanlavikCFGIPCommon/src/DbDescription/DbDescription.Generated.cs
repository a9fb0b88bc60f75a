using System;
using Lanlavik.Data.SqlClient;

namespace Lanlavik.CFGIP.Common.DbDescription
{
    /// <summary>
    /// Description des objets de la base CFGIP (tables, vues et procédures stockées), par schéma
    /// </summary>
    public static class DbDescription
    {
        /// <summary>
        /// Objets du schéma CFGIP
        /// </summary>
        public static class CFGIP
        {
            public static readonly CFGIPAdresse Adresse = new CFGIPAdresse();
            public static readonly CFGIPAffectation Affectation = new CFGIPAffectation();
            public static readonly CFGIPAffectationAvoir AffectationAvoir = new CFGIPAffectationAvoir();
            public static readonly CFGIPAffectationExtraComptable AffectationExtraComptable = new CFGIPAffectationExtraComptable();
            public static readonly CFGIPAffectationReglement AffectationReglement = new CFGIPAffectationReglement();
            public static readonly CFGIPAffectationReglementImpaye AffectationReglementImpaye = new CFGIPAffectationReglementImpaye();
            public static readonly CFGIPAssociationConvention AssociationConvention = new CFGIPAssociationConvention();
            public static readonly CFGIPAssociationEntreprise AssociationEntreprise = new CFGIPAssociationEntreprise();
            public static readonly CFGIPAvoir Avoir = new CFGIPAvoir();
            public static readonly CFGIPBordereauReglement BordereauReglement = new CFGIPBordereauReglement();
            public static readonly CFGIPCategorieService CategorieService = new CFGIPCategorieService();
            public static readonly CFGIPCodeActivite CodeActivite = new CFGIPCodeActivite();
            public static readonly CFGIPCollaborateur Collaborateur = new CFGIPCollaborateur();
            public static readonly CFGIPCollaborateurCommentaire CollaborateurCommentaire = new CFGIPCollaborateurCommentaire();
            public static readonly CFGIPContactTiers ContactTiers = new CFGIPContactTiers();
            public static readonly CFGIPConvention Convention = new CFGIPConvention();
            public static readonly CFGIPCooperateur Cooperateur = new CFGIPCooperateur();
            public static readonly CFGIPCooperateurCommentaire CooperateurCommentaire = new CFGIPCooperateurCommentaire();
            public static readonly CFGIPCoordonnees Coordonnees = new CFGIPCoordonnees();
            public static readonly CFGIPDevise Devise = new CFGIPDevise();
            public static readonly CFGIPDomaine Domaine = new CFGIPDomaine();
            public static readonly CFGIPDossier Dossier = new CFGIPDossier();
            public static readonly CFGIPDossierApplication DossierApplication = new CFGIPDossierApplication();
            public static readonly CFGIPEcheancePiece EcheancePiece = new CFGIPEcheancePiece();
            public static readonly CFGIPEntiteJoker EntiteJoker = new CFGIPEntiteJoker();
            public static readonly CFGIPEntreprise Entreprise = new CFGIPEntreprise();
            public static readonly CFGIPEntrepriseDescriptionInfosComptables EntrepriseDescriptionInfosComptables = new CFGIPEntrepriseDescriptionInfosComptables();
            public static readonly CFGIPFonctionInterlocuteur FonctionInterlocuteur = new CFGIPFonctionInterlocuteur();
            public static readonly CFGIPFournisseur Fournisseur = new CFGIPFournisseur();
            public static readonly CFGIPFournisseurCommentaire FournisseurCommentaire = new CFGIPFournisseurCommentaire();
            public static readonly CFGIPModeReglement ModeReglement = new CFGIPModeReglement();
            public static readonly CFGIPOperationAvoir OperationAvoir = new CFGIPOperationAvoir();
            public static readonly CFGIPOperationAvoirExtraComptable OperationAvoirExtraComptable = new CFGIPOperationAvoirExtraComptable();
            public static readonly CFGIPOperationAvoirRemboursement OperationAvoirRemboursement = new CFGIPOperationAvoirRemboursement();
            public static readonly CFGIPOperationAvoirRemboursementAnnulation OperationAvoirRemboursementAnnulation = new CFGIPOperationAvoirRemboursementAnnulation();
            public static readonly CFGIPParametre Parametre = new CFGIPParametre();
            public static readonly CFGIPPartenaire Partenaire = new CFGIPPartenaire();
            public static readonly CFGIPPartenaireBanque PartenaireBanque = new CFGIPPartenaireBanque();
            public static readonly CFGIPPartenaireCEC PartenaireCEC = new CFGIPPartenaireCEC();
            public static readonly CFGIPPartenaireCECAttestationCompteur PartenaireCECAttestationCompteur = new CFGIPPartenaireCECAttestationCompteur();
            public static readonly CFGIPPartenaireCommentaire PartenaireCommentaire = new CFGIPPartenaireCommentaire();
            public static readonly CFGIPPartenaireCompte PartenaireCompte = new CFGIPPartenaireCompte();
            public static readonly CFGIPPartenaireEDI PartenaireEDI = new CFGIPPartenaireEDI();
            public static readonly CFGIPPartenaireOGA PartenaireOGA = new CFGIPPartenaireOGA();
            public static readonly CFGIPPartenaireTiers PartenaireTiers = new CFGIPPartenaireTiers();
            public static readonly CFGIPPartenaireTiersCEC PartenaireTiersCEC = new CFGIPPartenaireTiersCEC();
            public static readonly CFGIPPartenaireTiersCECVisaFiscal PartenaireTiersCECVisaFiscal = new CFGIPPartenaireTiersCECVisaFiscal();
            public static readonly CFGIPPartenaireTiersCECVisaFiscalValider PartenaireTiersCECVisaFiscalValider = new CFGIPPartenaireTiersCECVisaFiscalValider();
            public static readonly CFGIPPartenaireTiersOGA PartenaireTiersOGA = new CFGIPPartenaireTiersOGA();
            public static readonly CFGIPPartenaireTypeConvention PartenaireTypeConvention = new CFGIPPartenaireTypeConvention();
            public static readonly CFGIPPartenaireTypeConventionAjouter PartenaireTypeConventionAjouter = new CFGIPPartenaireTypeConventionAjouter();
            public static readonly CFGIPPartenaireTypeConventionSupprimer PartenaireTypeConventionSupprimer = new CFGIPPartenaireTypeConventionSupprimer();
            public static readonly CFGIPPersonnePhysique PersonnePhysique = new CFGIPPersonnePhysique();
            public static readonly CFGIPPersonnePhysiqueDescription PersonnePhysiqueDescription = new CFGIPPersonnePhysiqueDescription();
            public static readonly CFGIPPersonnePhysiqueUtilisateur PersonnePhysiqueUtilisateur = new CFGIPPersonnePhysiqueUtilisateur();
            public static readonly CFGIPProcStoAssociationEntrepriseAjouteV2 ProcStoAssociationEntrepriseAjouteV2 = new CFGIPProcStoAssociationEntrepriseAjouteV2();
            public static readonly CFGIPProcStoAssociationEntrepriseModifieV2 ProcStoAssociationEntrepriseModifieV2 = new CFGIPProcStoAssociationEntrepriseModifieV2();
            public static readonly CFGIPProcStoEcheancePieceModifier ProcStoEcheancePieceModifier = new CFGIPProcStoEcheancePieceModifier();
            public static readonly CFGIPProcStoEntrepriseAjouteV2 ProcStoEntrepriseAjouteV2 = new CFGIPProcStoEntrepriseAjouteV2();
            public static readonly CFGIPProcStoEntrepriseModifieV2 ProcStoEntrepriseModifieV2 = new CFGIPProcStoEntrepriseModifieV2();
            public static readonly CFGIPProcStoEtablissementAjouteInterneV3 ProcStoEtablissementAjouteInterneV3 = new CFGIPProcStoEtablissementAjouteInterneV3();
            public static readonly CFGIPProcStoEtablissementAjouteV2 ProcStoEtablissementAjouteV2 = new CFGIPProcStoEtablissementAjouteV2();
            public static readonly CFGIPProcStoEtablissementModifieV4 ProcStoEtablissementModifieV4 = new CFGIPProcStoEtablissementModifieV4();
            public static readonly CFGIPProcStoEtablissementSupprime ProcStoEtablissementSupprime = new CFGIPProcStoEtablissementSupprime();
            public static readonly CFGIPProcStoMessageEcranAccueilActionLogAjoute ProcStoMessageEcranAccueilActionLogAjoute = new CFGIPProcStoMessageEcranAccueilActionLogAjoute();
            public static readonly CFGIPProcStoMessageEcranAccueilLogAjoute ProcStoMessageEcranAccueilLogAjoute = new CFGIPProcStoMessageEcranAccueilLogAjoute();
            public static readonly CFGIPProcStoMessageEcranAccueilLogPersistanceDomaineDateLectureModifie ProcStoMessageEcranAccueilLogPersistanceDomaineDateLectureModifie = new CFGIPProcStoMessageEcranAccueilLogPersistanceDomaineDateLectureModifie();
            public static readonly CFGIPProcStoMessageEcranAccueilLogPersistanceDomaineDateSuppressionModifie ProcStoMessageEcranAccueilLogPersistanceDomaineDateSuppressionModifie = new CFGIPProcStoMessageEcranAccueilLogPersistanceDomaineDateSuppressionModifie();
            public static readonly CFGIPProcStoMessageEcranAccueilLogPersistanceUtilisateurDateLectureModifie ProcStoMessageEcranAccueilLogPersistanceUtilisateurDateLectureModifie = new CFGIPProcStoMessageEcranAccueilLogPersistanceUtilisateurDateLectureModifie();
            public static readonly CFGIPProcStoMessageEcranAccueilLogPersistanceUtilisateurDateSuppressionModifie ProcStoMessageEcranAccueilLogPersistanceUtilisateurDateSuppressionModifie = new CFGIPProcStoMessageEcranAccueilLogPersistanceUtilisateurDateSuppressionModifie();
            public static readonly CFGIPProcStoModeleMailAjouter ProcStoModeleMailAjouter = new CFGIPProcStoModeleMailAjouter();
            public static readonly CFGIPProcStoModeleMailModifer ProcStoModeleMailModifer = new CFGIPProcStoModeleMailModifer();
            public static readonly CFGIPProcStoModeleMailSupprimer ProcStoModeleMailSupprimer = new CFGIPProcStoModeleMailSupprimer();
            public static readonly CFGIPProcStoMouvementFactureAjoute ProcStoMouvementFactureAjoute = new CFGIPProcStoMouvementFactureAjoute();
            public static readonly CFGIPProcStoMouvementFactureModifie ProcStoMouvementFactureModifie = new CFGIPProcStoMouvementFactureModifie();
            public static readonly CFGIPProcStoMouvementFactureSupprimer ProcStoMouvementFactureSupprimer = new CFGIPProcStoMouvementFactureSupprimer();
            public static readonly CFGIPProcStoParametrageInternetModifie ProcStoParametrageInternetModifie = new CFGIPProcStoParametrageInternetModifie();
            public static readonly CFGIPProcStoPersonnePhysiqueAjouteV2 ProcStoPersonnePhysiqueAjouteV2 = new CFGIPProcStoPersonnePhysiqueAjouteV2();
            public static readonly CFGIPProcStoPersonnePhysiqueModifieV2 ProcStoPersonnePhysiqueModifieV2 = new CFGIPProcStoPersonnePhysiqueModifieV2();
            public static readonly CFGIPProcStoRepartitionEtablissementModifierNonDate ProcStoRepartitionEtablissementModifierNonDate = new CFGIPProcStoRepartitionEtablissementModifierNonDate();
            public static readonly CFGIPProcStoTransformeEntrepriseEnPersonnePhysiqueV2 ProcStoTransformeEntrepriseEnPersonnePhysiqueV2 = new CFGIPProcStoTransformeEntrepriseEnPersonnePhysiqueV2();
            public static readonly CFGIPProcStoTransformePersonnePhysiqueEnEntrepriseV2 ProcStoTransformePersonnePhysiqueEnEntrepriseV2 = new CFGIPProcStoTransformePersonnePhysiqueEnEntrepriseV2();
            public static readonly CFGIPProcStoUtilisateurParametreMailAjouterOuModifier ProcStoUtilisateurParametreMailAjouterOuModifier = new CFGIPProcStoUtilisateurParametreMailAjouterOuModifier();
            public static readonly CFGIPProcStoUtilisateurParametreMailDupliquer ProcStoUtilisateurParametreMailDupliquer = new CFGIPProcStoUtilisateurParametreMailDupliquer();
            public static readonly CFGIPProcStoUtilisateurParametresMailAjouter ProcStoUtilisateurParametresMailAjouter = new CFGIPProcStoUtilisateurParametresMailAjouter();
            public static readonly CFGIPProcStoUtilisateurParametresMailSupprimer ProcStoUtilisateurParametresMailSupprimer = new CFGIPProcStoUtilisateurParametresMailSupprimer();
            public static readonly CFGIPProcStoUtilisateurSignatureMailAjouter ProcStoUtilisateurSignatureMailAjouter = new CFGIPProcStoUtilisateurSignatureMailAjouter();
            public static readonly CFGIPProcStoUtilisateurSignatureMailModifier ProcStoUtilisateurSignatureMailModifier = new CFGIPProcStoUtilisateurSignatureMailModifier();
            public static readonly CFGIPProcStoUtilisateurSignatureMailSupprimer ProcStoUtilisateurSignatureMailSupprimer = new CFGIPProcStoUtilisateurSignatureMailSupprimer();
            public static readonly CFGIPReglement Reglement = new CFGIPReglement();
            public static readonly CFGIPReglementImpaye ReglementImpaye = new CFGIPReglementImpaye();
            public static readonly CFGIPRole Role = new CFGIPRole();
            public static readonly CFGIPRoleUtilisateurRoleEntreprise RoleUtilisateurRoleEntreprise = new CFGIPRoleUtilisateurRoleEntreprise();
            public static readonly CFGIPSalarie Salarie = new CFGIPSalarie();
            public static readonly CFGIPSalarieCommentaire SalarieCommentaire = new CFGIPSalarieCommentaire();
            public static readonly CFGIPTauxConversion TauxConversion = new CFGIPTauxConversion();
            public static readonly CFGIPTiers Tiers = new CFGIPTiers();
            public static readonly CFGIPTiersExport TiersExport = new CFGIPTiersExport();
            public static readonly CFGIPTransactionAvoir TransactionAvoir = new CFGIPTransactionAvoir();
            public static readonly CFGIPTypeConvention TypeConvention = new CFGIPTypeConvention();
            public static readonly CFGIPUtilisateur Utilisateur = new CFGIPUtilisateur();
            public static readonly CFGIPUtilisateurApplication UtilisateurApplication = new CFGIPUtilisateurApplication();
            public static readonly CFGIPUtilisateurRole UtilisateurRole = new CFGIPUtilisateurRole();
            public static readonly CFGIPUtilisateurRoleEntreprise UtilisateurRoleEntreprise = new CFGIPUtilisateurRoleEntreprise();
            public static readonly CFGIPVueAdresse VueAdresse = new CFGIPVueAdresse();
            public static readonly CFGIPVueAffectation VueAffectation = new CFGIPVueAffectation();
            public static readonly CFGIPVueAffectationAvoir VueAffectationAvoir = new CFGIPVueAffectationAvoir();
            public static readonly CFGIPVueAffectationExtraComptable VueAffectationExtraComptable = new CFGIPVueAffectationExtraComptable();
            public static readonly CFGIPVueAffectationReglement VueAffectationReglement = new CFGIPVueAffectationReglement();
            public static readonly CFGIPVueAssociationEntrepriseV2 VueAssociationEntrepriseV2 = new CFGIPVueAssociationEntrepriseV2();
            public static readonly CFGIPVueAvoir VueAvoir = new CFGIPVueAvoir();
            public static readonly CFGIPVueBordereauReglement VueBordereauReglement = new CFGIPVueBordereauReglement();
            public static readonly CFGIPVueCategorieJuridique VueCategorieJuridique = new CFGIPVueCategorieJuridique();
            public static readonly CFGIPVueCategorieRevenu VueCategorieRevenu = new CFGIPVueCategorieRevenu();
            public static readonly CFGIPVueClient VueClient = new CFGIPVueClient();
            public static readonly CFGIPVueClientCommentaire VueClientCommentaire = new CFGIPVueClientCommentaire();
            public static readonly CFGIPVueClientCompte VueClientCompte = new CFGIPVueClientCompte();
            public static readonly CFGIPVueBanque VueBanque = new CFGIPVueBanque();
            public static readonly CFGIPVueCategorieService VueCategorieService = new CFGIPVueCategorieService();
            public static readonly CFGIPVueCodeActivite VueCodeActivite = new CFGIPVueCodeActivite();
            public static readonly CFGIPVueCodeCPF VueCodeCPF = new CFGIPVueCodeCPF();
            public static readonly CFGIPVueCodeNAFU VueCodeNAFU = new CFGIPVueCodeNAFU();
            public static readonly CFGIPVueCodeNaf VueCodeNaf = new CFGIPVueCodeNaf();
            public static readonly CFGIPVueCollaborateur VueCollaborateur = new CFGIPVueCollaborateur();
            public static readonly CFGIPVueCollaborateurCommentaire VueCollaborateurCommentaire = new CFGIPVueCollaborateurCommentaire();
            public static readonly CFGIPVueCommune VueCommune = new CFGIPVueCommune();
            public static readonly CFGIPVueCompteBancaire VueCompteBancaire = new CFGIPVueCompteBancaire();
            public static readonly CFGIPVueContactTiers VueContactTiers = new CFGIPVueContactTiers();
            public static readonly CFGIPVueConvention VueConvention = new CFGIPVueConvention();
            public static readonly CFGIPVueCooperateur VueCooperateur = new CFGIPVueCooperateur();
            public static readonly CFGIPVueCooperateurCommentaire VueCooperateurCommentaire = new CFGIPVueCooperateurCommentaire();
            public static readonly CFGIPVueCooperateurCompte VueCooperateurCompte = new CFGIPVueCooperateurCompte();
            public static readonly CFGIPVueCoordonnees VueCoordonnees = new CFGIPVueCoordonnees();
            public static readonly CFGIPVueDepartement VueDepartement = new CFGIPVueDepartement();
            public static readonly CFGIPVueDevise VueDevise = new CFGIPVueDevise();
            public static readonly CFGIPVueDossier VueDossier = new CFGIPVueDossier();
            public static readonly CFGIPVueDossierApplication VueDossierApplication = new CFGIPVueDossierApplication();
            public static readonly CFGIPVueEcheancePiece VueEcheancePiece = new CFGIPVueEcheancePiece();
            public static readonly CFGIPVueEntrepriseAccesModuleComptaCollaboratif VueEntrepriseAccesModuleComptaCollaboratif = new CFGIPVueEntrepriseAccesModuleComptaCollaboratif();
            public static readonly CFGIPVueEntrepriseDescription VueEntrepriseDescription = new CFGIPVueEntrepriseDescription();
            public static readonly CFGIPVueEntrepriseDescriptionInfosComptables VueEntrepriseDescriptionInfosComptables = new CFGIPVueEntrepriseDescriptionInfosComptables();
            public static readonly CFGIPVueEntrepriseDescriptionInfosComptablesV2 VueEntrepriseDescriptionInfosComptablesV2 = new CFGIPVueEntrepriseDescriptionInfosComptablesV2();
            public static readonly CFGIPVueEntrepriseDescriptionInfosFiscalesV2 VueEntrepriseDescriptionInfosFiscalesV2 = new CFGIPVueEntrepriseDescriptionInfosFiscalesV2();
            public static readonly CFGIPVueEntrepriseDescriptionInfosJuridiques VueEntrepriseDescriptionInfosJuridiques = new CFGIPVueEntrepriseDescriptionInfosJuridiques();
            public static readonly CFGIPVueEntrepriseDescriptionInfosSociales VueEntrepriseDescriptionInfosSociales = new CFGIPVueEntrepriseDescriptionInfosSociales();
            public static readonly CFGIPVueEntrepriseDescriptionInfosTVA VueEntrepriseDescriptionInfosTVA = new CFGIPVueEntrepriseDescriptionInfosTVA();
            public static readonly CFGIPVueEntrepriseV2 VueEntrepriseV2 = new CFGIPVueEntrepriseV2();
            public static readonly CFGIPVueEtablissement VueEtablissement = new CFGIPVueEtablissement();
            public static readonly CFGIPVueEtablissementCompteBancaire VueEtablissementCompteBancaire = new CFGIPVueEtablissementCompteBancaire();
            public static readonly CFGIPVueEtablissementDescriptionV2 VueEtablissementDescriptionV2 = new CFGIPVueEtablissementDescriptionV2();
            public static readonly CFGIPVueFonctionInterlocuteur VueFonctionInterlocuteur = new CFGIPVueFonctionInterlocuteur();
            public static readonly CFGIPVueFournisseur VueFournisseur = new CFGIPVueFournisseur();
            public static readonly CFGIPVueFournisseurCommentaire VueFournisseurCommentaire = new CFGIPVueFournisseurCommentaire();
            public static readonly CFGIPVueFournisseurCompte VueFournisseurCompte = new CFGIPVueFournisseurCompte();
            public static readonly CFGIPVueLogo VueLogo = new CFGIPVueLogo();
            public static readonly CFGIPVueMentionsLegales VueMentionsLegales = new CFGIPVueMentionsLegales();
            public static readonly CFGIPVueMessageEcranAccueilActionLog VueMessageEcranAccueilActionLog = new CFGIPVueMessageEcranAccueilActionLog();
            public static readonly CFGIPVueMessageEcranAccueilLog VueMessageEcranAccueilLog = new CFGIPVueMessageEcranAccueilLog();
            public static readonly CFGIPVueModeReglement VueModeReglement = new CFGIPVueModeReglement();
            public static readonly CFGIPVueModeleMail VueModeleMail = new CFGIPVueModeleMail();
            public static readonly CFGIPVueMouvementFacture VueMouvementFacture = new CFGIPVueMouvementFacture();
            public static readonly CFGIPVueOperationAvoir VueOperationAvoir = new CFGIPVueOperationAvoir();
            public static readonly CFGIPVueOperationAvoirExtraComptable VueOperationAvoirExtraComptable = new CFGIPVueOperationAvoirExtraComptable();
            public static readonly CFGIPVueOperationAvoirRemboursement VueOperationAvoirRemboursement = new CFGIPVueOperationAvoirRemboursement();
            public static readonly CFGIPVueParametre VueParametre = new CFGIPVueParametre();
            public static readonly CFGIPVuePartenaire VuePartenaire = new CFGIPVuePartenaire();
            public static readonly CFGIPVuePartenaireBanque VuePartenaireBanque = new CFGIPVuePartenaireBanque();
            public static readonly CFGIPVuePartenaireCEC VuePartenaireCEC = new CFGIPVuePartenaireCEC();
            public static readonly CFGIPVuePartenaireCECAttestationCompteur VuePartenaireCECAttestationCompteur = new CFGIPVuePartenaireCECAttestationCompteur();
            public static readonly CFGIPVuePartenaireCommentaire VuePartenaireCommentaire = new CFGIPVuePartenaireCommentaire();
            public static readonly CFGIPVuePartenaireCompte VuePartenaireCompte = new CFGIPVuePartenaireCompte();
            public static readonly CFGIPVuePartenaireEDI VuePartenaireEDI = new CFGIPVuePartenaireEDI();
            public static readonly CFGIPVuePartenaireOGA VuePartenaireOGA = new CFGIPVuePartenaireOGA();
            public static readonly CFGIPVuePartenaireTiers VuePartenaireTiers = new CFGIPVuePartenaireTiers();
            public static readonly CFGIPVuePartenaireTiersCEC VuePartenaireTiersCEC = new CFGIPVuePartenaireTiersCEC();
            public static readonly CFGIPVuePartenaireTiersCECVisaFiscal VuePartenaireTiersCECVisaFiscal = new CFGIPVuePartenaireTiersCECVisaFiscal();
            public static readonly CFGIPVuePartenaireTiersOGA VuePartenaireTiersOGA = new CFGIPVuePartenaireTiersOGA();
            public static readonly CFGIPVuePartenaireTypeConvention VuePartenaireTypeConvention = new CFGIPVuePartenaireTypeConvention();
            public static readonly CFGIPVuePersonnePhysiqueDescriptionV2 VuePersonnePhysiqueDescriptionV2 = new CFGIPVuePersonnePhysiqueDescriptionV2();
            public static readonly CFGIPVuePersonnePhysiqueUtilisateur VuePersonnePhysiqueUtilisateur = new CFGIPVuePersonnePhysiqueUtilisateur();
            public static readonly CFGIPVuePersonnePhysiqueV2 VuePersonnePhysiqueV2 = new CFGIPVuePersonnePhysiqueV2();
            public static readonly CFGIPVueReferenceUniqueMandat VueReferenceUniqueMandat = new CFGIPVueReferenceUniqueMandat();
            public static readonly CFGIPVueRegimeFiscal VueRegimeFiscal = new CFGIPVueRegimeFiscal();
            public static readonly CFGIPVueRegimeFiscalTva VueRegimeFiscalTva = new CFGIPVueRegimeFiscalTva();
            public static readonly CFGIPVueReglement VueReglement = new CFGIPVueReglement();
            public static readonly CFGIPVueReglementImpaye VueReglementImpaye = new CFGIPVueReglementImpaye();
            public static readonly CFGIPVueRepartitionEtablissementV2 VueRepartitionEtablissementV2 = new CFGIPVueRepartitionEtablissementV2();
            public static readonly CFGIPVueSalarie VueSalarie = new CFGIPVueSalarie();
            public static readonly CFGIPVueSalarieCommentaire VueSalarieCommentaire = new CFGIPVueSalarieCommentaire();
            public static readonly CFGIPVueSalarieCompte VueSalarieCompte = new CFGIPVueSalarieCompte();
            public static readonly CFGIPVueTauxConversion VueTauxConversion = new CFGIPVueTauxConversion();
            public static readonly CFGIPVueTiers VueTiers = new CFGIPVueTiers();
            public static readonly CFGIPVueTiersExport VueTiersExport = new CFGIPVueTiersExport();
            public static readonly CFGIPVueTiersLogo VueTiersLogo = new CFGIPVueTiersLogo();
            public static readonly CFGIPVueTitre VueTitre = new CFGIPVueTitre();
            public static readonly CFGIPVueTransactionAvoir VueTransactionAvoir = new CFGIPVueTransactionAvoir();
            public static readonly CFGIPVueTypeConvention VueTypeConvention = new CFGIPVueTypeConvention();
            public static readonly CFGIPVueTypeConventionFormat VueTypeConventionFormat = new CFGIPVueTypeConventionFormat();
            public static readonly CFGIPVueTypeConventionTypePartenaire VueTypeConventionTypePartenaire = new CFGIPVueTypeConventionTypePartenaire();
            public static readonly CFGIPVueUtilisateur VueUtilisateur = new CFGIPVueUtilisateur();
            public static readonly CFGIPVueUtilisateurParametreMail VueUtilisateurParametreMail = new CFGIPVueUtilisateurParametreMail();
            public static readonly CFGIPVueUtilisateurSignatureMail VueUtilisateurSignatureMail = new CFGIPVueUtilisateurSignatureMail();
        }

        /// <summary>
        /// Objets du schéma CFGIP_MTB
        /// </summary>
        public static class CFGIP_MTB
        {
            public static readonly CFGIP_MTBMetaTable MetaTable = new CFGIP_MTBMetaTable();
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.Adresse et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPAdresse : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Adresse;
        public readonly DataAccessFieldDescription BoitePostale;
        public readonly DataAccessFieldDescription Cedex;
        public readonly DataAccessFieldDescription CodeInseeCommune;
        public readonly DataAccessFieldDescription CodePostal;
        public readonly DataAccessFieldDescription CodePostalBureauDistrib;
        public readonly DataAccessFieldDescription Commune;
        public readonly DataAccessFieldDescription CommuneBureauDistrib;
        public readonly DataAccessFieldDescription Complement;
        public readonly DataAccessFieldDescription CountryId;
        public readonly DataAccessFieldDescription DepartementId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Province;

        public CFGIPAdresse()
            : base("CFGIP", "Adresse")
        {
            Adresse = new DataAccessFieldDescription(this, "Adresse");
            BoitePostale = new DataAccessFieldDescription(this, "BoitePostale");
            Cedex = new DataAccessFieldDescription(this, "Cedex");
            CodeInseeCommune = new DataAccessFieldDescription(this, "CodeInseeCommune");
            CodePostal = new DataAccessFieldDescription(this, "CodePostal");
            CodePostalBureauDistrib = new DataAccessFieldDescription(this, "CodePostalBureauDistrib");
            Commune = new DataAccessFieldDescription(this, "Commune");
            CommuneBureauDistrib = new DataAccessFieldDescription(this, "CommuneBureauDistrib");
            Complement = new DataAccessFieldDescription(this, "Complement");
            CountryId = new DataAccessFieldDescription(this, "CountryId");
            DepartementId = new DataAccessFieldDescription(this, "DepartementId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Id = new DataAccessFieldDescription(this, "Id");
            Province = new DataAccessFieldDescription(this, "Province");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.Affectation et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPAffectation : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Date;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EcheancePieceId;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Montant;
        public readonly DataAccessFieldDescription TypeAffectationId;

        public CFGIPAffectation()
            : base("CFGIP", "Affectation")
        {
            Date = new DataAccessFieldDescription(this, "Date");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EcheancePieceId = new DataAccessFieldDescription(this, "EcheancePieceId");
            Id = new DataAccessFieldDescription(this, "Id");
            Montant = new DataAccessFieldDescription(this, "Montant");
            TypeAffectationId = new DataAccessFieldDescription(this, "TypeAffectationId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.AffectationAvoir et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPAffectationAvoir : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription AvoirId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EstAnnulation;
        public readonly DataAccessFieldDescription MontantEscompte;
        public readonly DataAccessFieldDescription MontantTropPeuRegle;
        public readonly DataAccessFieldDescription TransactionAvoirId;

        public CFGIPAffectationAvoir()
            : base("CFGIP", "AffectationAvoir")
        {
            AvoirId = new DataAccessFieldDescription(this, "AvoirId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EstAnnulation = new DataAccessFieldDescription(this, "EstAnnulation");
            MontantEscompte = new DataAccessFieldDescription(this, "MontantEscompte");
            MontantTropPeuRegle = new DataAccessFieldDescription(this, "MontantTropPeuRegle");
            TransactionAvoirId = new DataAccessFieldDescription(this, "TransactionAvoirId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.AffectationExtraComptable et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPAffectationExtraComptable : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription AffectationId;
        public readonly DataAccessFieldDescription DeviseId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;

        public CFGIPAffectationExtraComptable()
            : base("CFGIP", "AffectationExtraComptable")
        {
            AffectationId = new DataAccessFieldDescription(this, "AffectationId");
            DeviseId = new DataAccessFieldDescription(this, "DeviseId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.AffectationReglement et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPAffectationReglement : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription AffectationId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription MontantEscompte;
        public readonly DataAccessFieldDescription MontantTropPeuRegle;
        public readonly DataAccessFieldDescription MouvementCompteTiersBeneficiaireCreditId;
        public readonly DataAccessFieldDescription MouvementCompteTiersEscompteId;
        public readonly DataAccessFieldDescription MouvementCompteTiersPayeurDebitId;
        public readonly DataAccessFieldDescription MouvementCompteTiersTropPeuRegleId;
        public readonly DataAccessFieldDescription ReglementId;

        public CFGIPAffectationReglement()
            : base("CFGIP", "AffectationReglement")
        {
            AffectationId = new DataAccessFieldDescription(this, "AffectationId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            MontantEscompte = new DataAccessFieldDescription(this, "MontantEscompte");
            MontantTropPeuRegle = new DataAccessFieldDescription(this, "MontantTropPeuRegle");
            MouvementCompteTiersBeneficiaireCreditId = new DataAccessFieldDescription(this, "MouvementCompteTiersBeneficiaireCreditId");
            MouvementCompteTiersEscompteId = new DataAccessFieldDescription(this, "MouvementCompteTiersEscompteId");
            MouvementCompteTiersPayeurDebitId = new DataAccessFieldDescription(this, "MouvementCompteTiersPayeurDebitId");
            MouvementCompteTiersTropPeuRegleId = new DataAccessFieldDescription(this, "MouvementCompteTiersTropPeuRegleId");
            ReglementId = new DataAccessFieldDescription(this, "ReglementId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.AffectationReglementImpaye et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPAffectationReglementImpaye : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription AffectationId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription MouvementCompteTiersBeneficiaireDebitId;
        public readonly DataAccessFieldDescription MouvementCompteTiersEscompteId;
        public readonly DataAccessFieldDescription MouvementCompteTiersPayeurCreditId;
        public readonly DataAccessFieldDescription MouvementCompteTiersTropPeuRegleId;
        public readonly DataAccessFieldDescription ReglementAffectationId;
        public readonly DataAccessFieldDescription ReglementImpayeReglementId;

        public CFGIPAffectationReglementImpaye()
            : base("CFGIP", "AffectationReglementImpaye")
        {
            AffectationId = new DataAccessFieldDescription(this, "AffectationId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            MouvementCompteTiersBeneficiaireDebitId = new DataAccessFieldDescription(this, "MouvementCompteTiersBeneficiaireDebitId");
            MouvementCompteTiersEscompteId = new DataAccessFieldDescription(this, "MouvementCompteTiersEscompteId");
            MouvementCompteTiersPayeurCreditId = new DataAccessFieldDescription(this, "MouvementCompteTiersPayeurCreditId");
            MouvementCompteTiersTropPeuRegleId = new DataAccessFieldDescription(this, "MouvementCompteTiersTropPeuRegleId");
            ReglementAffectationId = new DataAccessFieldDescription(this, "ReglementAffectationId");
            ReglementImpayeReglementId = new DataAccessFieldDescription(this, "ReglementImpayeReglementId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.AssociationConvention et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPAssociationConvention : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription AssocieTiersId;
        public readonly DataAccessFieldDescription DateDebut;
        public readonly DataAccessFieldDescription DateFin;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription TypeConventionId;

        public CFGIPAssociationConvention()
            : base("CFGIP", "AssociationConvention")
        {
            AssocieTiersId = new DataAccessFieldDescription(this, "AssocieTiersId");
            DateDebut = new DataAccessFieldDescription(this, "DateDebut");
            DateFin = new DataAccessFieldDescription(this, "DateFin");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            TypeConventionId = new DataAccessFieldDescription(this, "TypeConventionId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.AssociationEntreprise et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPAssociationEntreprise : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription TiersId;

        public CFGIPAssociationEntreprise()
            : base("CFGIP", "AssociationEntreprise")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.Avoir et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPAvoir : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ClientTiersId;
        public readonly DataAccessFieldDescription Date;
        public readonly DataAccessFieldDescription DeviseId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Montant;
        public readonly DataAccessFieldDescription Reference;

        public CFGIPAvoir()
            : base("CFGIP", "Avoir")
        {
            ClientTiersId = new DataAccessFieldDescription(this, "ClientTiersId");
            Date = new DataAccessFieldDescription(this, "Date");
            DeviseId = new DataAccessFieldDescription(this, "DeviseId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            Id = new DataAccessFieldDescription(this, "Id");
            Montant = new DataAccessFieldDescription(this, "Montant");
            Reference = new DataAccessFieldDescription(this, "Reference");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.BordereauReglement et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPBordereauReglement : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Date;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EstComptabilise;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Numero;
        public readonly DataAccessFieldDescription Reference;

        public CFGIPBordereauReglement()
            : base("CFGIP", "BordereauReglement")
        {
            Date = new DataAccessFieldDescription(this, "Date");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EstComptabilise = new DataAccessFieldDescription(this, "EstComptabilise");
            Id = new DataAccessFieldDescription(this, "Id");
            Numero = new DataAccessFieldDescription(this, "Numero");
            Reference = new DataAccessFieldDescription(this, "Reference");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.CategorieService et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPCategorieService : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Libelle;

        public CFGIPCategorieService()
            : base("CFGIP", "CategorieService")
        {
            Code = new DataAccessFieldDescription(this, "Code");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Id = new DataAccessFieldDescription(this, "Id");
            Libelle = new DataAccessFieldDescription(this, "Libelle");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.CodeActivite et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPCodeActivite : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Libelle;

        public CFGIPCodeActivite()
            : base("CFGIP", "CodeActivite")
        {
            Code = new DataAccessFieldDescription(this, "Code");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Id = new DataAccessFieldDescription(this, "Id");
            Libelle = new DataAccessFieldDescription(this, "Libelle");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.Collaborateur et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPCollaborateur : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription PerimetreId;
        public readonly DataAccessFieldDescription PersonnePhysiqueTiersId;

        public CFGIPCollaborateur()
            : base("CFGIP", "Collaborateur")
        {
            Code = new DataAccessFieldDescription(this, "Code");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            PerimetreId = new DataAccessFieldDescription(this, "PerimetreId");
            PersonnePhysiqueTiersId = new DataAccessFieldDescription(this, "PersonnePhysiqueTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.CollaborateurCommentaire et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPCollaborateurCommentaire : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription CollaborateurPersonnePhysiqueTiersId;
        public readonly DataAccessFieldDescription Commentaire;
        public readonly DataAccessFieldDescription DomaineId;

        public CFGIPCollaborateurCommentaire()
            : base("CFGIP", "CollaborateurCommentaire")
        {
            CollaborateurPersonnePhysiqueTiersId = new DataAccessFieldDescription(this, "CollaborateurPersonnePhysiqueTiersId");
            Commentaire = new DataAccessFieldDescription(this, "Commentaire");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.ContactTiers et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPContactTiers : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Actif;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription FonctionInterlocuteurId;
        public readonly DataAccessFieldDescription PersonnePhysiqueTiersId;
        public readonly DataAccessFieldDescription TiersId;

        public CFGIPContactTiers()
            : base("CFGIP", "ContactTiers")
        {
            Actif = new DataAccessFieldDescription(this, "Actif");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            FonctionInterlocuteurId = new DataAccessFieldDescription(this, "FonctionInterlocuteurId");
            PersonnePhysiqueTiersId = new DataAccessFieldDescription(this, "PersonnePhysiqueTiersId");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.Convention et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPConvention : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DateDebut;
        public readonly DataAccessFieldDescription DateFin;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription PartenaireEntrepriseTiersId;
        public readonly DataAccessFieldDescription TiersId;
        public readonly DataAccessFieldDescription TypeConventionId;

        public CFGIPConvention()
            : base("CFGIP", "Convention")
        {
            DateDebut = new DataAccessFieldDescription(this, "DateDebut");
            DateFin = new DataAccessFieldDescription(this, "DateFin");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            PartenaireEntrepriseTiersId = new DataAccessFieldDescription(this, "PartenaireEntrepriseTiersId");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
            TypeConventionId = new DataAccessFieldDescription(this, "TypeConventionId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.Cooperateur et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPCooperateur : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription PerimetreId;
        public readonly DataAccessFieldDescription TiersId;

        public CFGIPCooperateur()
            : base("CFGIP", "Cooperateur")
        {
            Code = new DataAccessFieldDescription(this, "Code");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            PerimetreId = new DataAccessFieldDescription(this, "PerimetreId");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.CooperateurCommentaire et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPCooperateurCommentaire : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Commentaire;
        public readonly DataAccessFieldDescription CooperateurTiersId;
        public readonly DataAccessFieldDescription DomaineId;

        public CFGIPCooperateurCommentaire()
            : base("CFGIP", "CooperateurCommentaire")
        {
            Commentaire = new DataAccessFieldDescription(this, "Commentaire");
            CooperateurTiersId = new DataAccessFieldDescription(this, "CooperateurTiersId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.Coordonnees et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPCoordonnees : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Email;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription SiteWeb;
        public readonly DataAccessFieldDescription TelephoneFax;
        public readonly DataAccessFieldDescription TelephoneFixe;
        public readonly DataAccessFieldDescription TelephonePortable;

        public CFGIPCoordonnees()
            : base("CFGIP", "Coordonnees")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Email = new DataAccessFieldDescription(this, "Email");
            Id = new DataAccessFieldDescription(this, "Id");
            SiteWeb = new DataAccessFieldDescription(this, "SiteWeb");
            TelephoneFax = new DataAccessFieldDescription(this, "TelephoneFax");
            TelephoneFixe = new DataAccessFieldDescription(this, "TelephoneFixe");
            TelephonePortable = new DataAccessFieldDescription(this, "TelephonePortable");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.Devise et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPDevise : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ArrondiPU;
        public readonly DataAccessFieldDescription CurrencyId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription PrecisionPU;
        public readonly DataAccessFieldDescription Symbole;

        public CFGIPDevise()
            : base("CFGIP", "Devise")
        {
            ArrondiPU = new DataAccessFieldDescription(this, "ArrondiPU");
            CurrencyId = new DataAccessFieldDescription(this, "CurrencyId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            PrecisionPU = new DataAccessFieldDescription(this, "PrecisionPU");
            Symbole = new DataAccessFieldDescription(this, "Symbole");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.Domaine et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPDomaine : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Nom;

        public CFGIPDomaine()
            : base("CFGIP", "Domaine")
        {
            Id = new DataAccessFieldDescription(this, "Id");
            Nom = new DataAccessFieldDescription(this, "Nom");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.Dossier et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPDossier : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;

        public CFGIPDossier()
            : base("CFGIP", "Dossier")
        {
            Code = new DataAccessFieldDescription(this, "Code");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.DossierApplication et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPDossierApplication : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ApplicationId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription DossierEntrepriseTiersId;

        public CFGIPDossierApplication()
            : base("CFGIP", "DossierApplication")
        {
            ApplicationId = new DataAccessFieldDescription(this, "ApplicationId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            DossierEntrepriseTiersId = new DataAccessFieldDescription(this, "DossierEntrepriseTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.EcheancePiece et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPEcheancePiece : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Date;
        public readonly DataAccessFieldDescription DeviseId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Montant;
        public readonly DataAccessFieldDescription MontantDevise;
        public readonly DataAccessFieldDescription NoPiece;
        public readonly DataAccessFieldDescription Ordre;
        public readonly DataAccessFieldDescription TiersId;
        public readonly DataAccessFieldDescription TypeReglementId;

        public CFGIPEcheancePiece()
            : base("CFGIP", "EcheancePiece")
        {
            Date = new DataAccessFieldDescription(this, "Date");
            DeviseId = new DataAccessFieldDescription(this, "DeviseId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            Id = new DataAccessFieldDescription(this, "Id");
            Montant = new DataAccessFieldDescription(this, "Montant");
            MontantDevise = new DataAccessFieldDescription(this, "MontantDevise");
            NoPiece = new DataAccessFieldDescription(this, "NoPiece");
            Ordre = new DataAccessFieldDescription(this, "Ordre");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
            TypeReglementId = new DataAccessFieldDescription(this, "TypeReglementId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.EntiteJoker et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPEntiteJoker : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription Libelle;

        public CFGIPEntiteJoker()
            : base("CFGIP", "EntiteJoker")
        {
            Code = new DataAccessFieldDescription(this, "Code");
            Libelle = new DataAccessFieldDescription(this, "Libelle");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.Entreprise et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPEntreprise : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription AssocieSignataireId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription TiersId;

        public CFGIPEntreprise()
            : base("CFGIP", "Entreprise")
        {
            AssocieSignataireId = new DataAccessFieldDescription(this, "AssocieSignataireId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.EntrepriseDescriptionInfosComptables et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPEntrepriseDescriptionInfosComptables : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription CodeActiviteId;

        public CFGIPEntrepriseDescriptionInfosComptables()
            : base("CFGIP", "EntrepriseDescriptionInfosComptables")
        {
            CodeActiviteId = new DataAccessFieldDescription(this, "CodeActiviteId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.FonctionInterlocuteur et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPFonctionInterlocuteur : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Libelle;
        public readonly DataAccessFieldDescription TypeFonctionInterlocuteurCode;
        public readonly DataAccessFieldDescription VisibleDansLesListes;

        public CFGIPFonctionInterlocuteur()
            : base("CFGIP", "FonctionInterlocuteur")
        {
            Code = new DataAccessFieldDescription(this, "Code");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Id = new DataAccessFieldDescription(this, "Id");
            Libelle = new DataAccessFieldDescription(this, "Libelle");
            TypeFonctionInterlocuteurCode = new DataAccessFieldDescription(this, "TypeFonctionInterlocuteurCode");
            VisibleDansLesListes = new DataAccessFieldDescription(this, "VisibleDansLesListes");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.Fournisseur et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPFournisseur : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription NumeroCompte;
        public readonly DataAccessFieldDescription PerimetreId;
        public readonly DataAccessFieldDescription Profession;
        public readonly DataAccessFieldDescription Reference;
        public readonly DataAccessFieldDescription TiersId;
        public readonly DataAccessFieldDescription VisibleDansLesListes;

        public CFGIPFournisseur()
            : base("CFGIP", "Fournisseur")
        {
            Code = new DataAccessFieldDescription(this, "Code");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            NumeroCompte = new DataAccessFieldDescription(this, "NumeroCompte");
            PerimetreId = new DataAccessFieldDescription(this, "PerimetreId");
            Profession = new DataAccessFieldDescription(this, "Profession");
            Reference = new DataAccessFieldDescription(this, "Reference");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
            VisibleDansLesListes = new DataAccessFieldDescription(this, "VisibleDansLesListes");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.FournisseurCommentaire et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPFournisseurCommentaire : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Commentaire;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription FournisseurTiersId;

        public CFGIPFournisseurCommentaire()
            : base("CFGIP", "FournisseurCommentaire")
        {
            Commentaire = new DataAccessFieldDescription(this, "Commentaire");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            FournisseurTiersId = new DataAccessFieldDescription(this, "FournisseurTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.ModeReglement et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPModeReglement : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EstActif;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Libelle;
        public readonly DataAccessFieldDescription PerimetreId;
        public readonly DataAccessFieldDescription TypeReglementId;

        public CFGIPModeReglement()
            : base("CFGIP", "ModeReglement")
        {
            Code = new DataAccessFieldDescription(this, "Code");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EstActif = new DataAccessFieldDescription(this, "EstActif");
            Id = new DataAccessFieldDescription(this, "Id");
            Libelle = new DataAccessFieldDescription(this, "Libelle");
            PerimetreId = new DataAccessFieldDescription(this, "PerimetreId");
            TypeReglementId = new DataAccessFieldDescription(this, "TypeReglementId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.OperationAvoir et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPOperationAvoir : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription AvoirId;
        public readonly DataAccessFieldDescription Date;
        public readonly DataAccessFieldDescription Montant;
        public readonly DataAccessFieldDescription TypeOperationAvoirId;

        public CFGIPOperationAvoir()
            : base("CFGIP", "OperationAvoir")
        {
            AvoirId = new DataAccessFieldDescription(this, "AvoirId");
            Date = new DataAccessFieldDescription(this, "Date");
            Montant = new DataAccessFieldDescription(this, "Montant");
            TypeOperationAvoirId = new DataAccessFieldDescription(this, "TypeOperationAvoirId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.OperationAvoirExtraComptable et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPOperationAvoirExtraComptable : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DeviseId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription OperationAvoirId;

        public CFGIPOperationAvoirExtraComptable()
            : base("CFGIP", "OperationAvoirExtraComptable")
        {
            DeviseId = new DataAccessFieldDescription(this, "DeviseId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            OperationAvoirId = new DataAccessFieldDescription(this, "OperationAvoirId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.OperationAvoirRemboursement et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPOperationAvoirRemboursement : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription CompteBanque;
        public readonly DataAccessFieldDescription DeviseId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription EstAnnulation;
        public readonly DataAccessFieldDescription ModeReglementId;
        public readonly DataAccessFieldDescription MouvementCompteTiersODId;
        public readonly DataAccessFieldDescription OperationAvoirId;

        public CFGIPOperationAvoirRemboursement()
            : base("CFGIP", "OperationAvoirRemboursement")
        {
            CompteBanque = new DataAccessFieldDescription(this, "CompteBanque");
            DeviseId = new DataAccessFieldDescription(this, "DeviseId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            EstAnnulation = new DataAccessFieldDescription(this, "EstAnnulation");
            ModeReglementId = new DataAccessFieldDescription(this, "ModeReglementId");
            MouvementCompteTiersODId = new DataAccessFieldDescription(this, "MouvementCompteTiersODId");
            OperationAvoirId = new DataAccessFieldDescription(this, "OperationAvoirId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.OperationAvoirRemboursementAnnulation et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPOperationAvoirRemboursementAnnulation : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription OperationAvoirIdAnnulation;
        public readonly DataAccessFieldDescription OperationAvoirIdInitial;

        public CFGIPOperationAvoirRemboursementAnnulation()
            : base("CFGIP", "OperationAvoirRemboursementAnnulation")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            OperationAvoirIdAnnulation = new DataAccessFieldDescription(this, "OperationAvoirIdAnnulation");
            OperationAvoirIdInitial = new DataAccessFieldDescription(this, "OperationAvoirIdInitial");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.Parametre et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPParametre : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription AutoriseMajGED;
        public readonly DataAccessFieldDescription CheminExeGED;
        public readonly DataAccessFieldDescription DelaiEnvoiNotification;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription ExpediteurEmailSMTPId;
        public readonly DataAccessFieldDescription NomBaseGED;
        public readonly DataAccessFieldDescription ParametrageGeneralEnvoiMailId;
        public readonly DataAccessFieldDescription ParametrageNotificationEnvoiMailId;

        public CFGIPParametre()
            : base("CFGIP", "Parametre")
        {
            AutoriseMajGED = new DataAccessFieldDescription(this, "AutoriseMajGED");
            CheminExeGED = new DataAccessFieldDescription(this, "CheminExeGED");
            DelaiEnvoiNotification = new DataAccessFieldDescription(this, "DelaiEnvoiNotification");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            ExpediteurEmailSMTPId = new DataAccessFieldDescription(this, "ExpediteurEmailSMTPId");
            NomBaseGED = new DataAccessFieldDescription(this, "NomBaseGED");
            ParametrageGeneralEnvoiMailId = new DataAccessFieldDescription(this, "ParametrageGeneralEnvoiMailId");
            ParametrageNotificationEnvoiMailId = new DataAccessFieldDescription(this, "ParametrageNotificationEnvoiMailId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.Partenaire et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPPartenaire : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription Das2;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription Intervenant;
        public readonly DataAccessFieldDescription PerimetreId;
        public readonly DataAccessFieldDescription Profession;
        public readonly DataAccessFieldDescription RepertoireEDI;
        public readonly DataAccessFieldDescription TypePartenaireId;
        public readonly DataAccessFieldDescription VisibleDansLesListes;

        public CFGIPPartenaire()
            : base("CFGIP", "Partenaire")
        {
            Code = new DataAccessFieldDescription(this, "Code");
            Das2 = new DataAccessFieldDescription(this, "Das2");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            Intervenant = new DataAccessFieldDescription(this, "Intervenant");
            PerimetreId = new DataAccessFieldDescription(this, "PerimetreId");
            Profession = new DataAccessFieldDescription(this, "Profession");
            RepertoireEDI = new DataAccessFieldDescription(this, "RepertoireEDI");
            TypePartenaireId = new DataAccessFieldDescription(this, "TypePartenaireId");
            VisibleDansLesListes = new DataAccessFieldDescription(this, "VisibleDansLesListes");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.PartenaireBanque et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPPartenaireBanque : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription CodeBanque;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription PartenaireEntrepriseTiersId;

        public CFGIPPartenaireBanque()
            : base("CFGIP", "PartenaireBanque")
        {
            CodeBanque = new DataAccessFieldDescription(this, "CodeBanque");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            PartenaireEntrepriseTiersId = new DataAccessFieldDescription(this, "PartenaireEntrepriseTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.PartenaireCEC et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPPartenaireCEC : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ControleChronologieRegistre;
        public readonly DataAccessFieldDescription DateConvention;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription IncrementationAutoNumeroRegistre;
        public readonly DataAccessFieldDescription IncrementationAutoNumerosAttestation;
        public readonly DataAccessFieldDescription NumeroConvention;
        public readonly DataAccessFieldDescription PartenaireEntrepriseTiersId;
        public readonly DataAccessFieldDescription VisaFiscal;

        public CFGIPPartenaireCEC()
            : base("CFGIP", "PartenaireCEC")
        {
            ControleChronologieRegistre = new DataAccessFieldDescription(this, "ControleChronologieRegistre");
            DateConvention = new DataAccessFieldDescription(this, "DateConvention");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            IncrementationAutoNumeroRegistre = new DataAccessFieldDescription(this, "IncrementationAutoNumeroRegistre");
            IncrementationAutoNumerosAttestation = new DataAccessFieldDescription(this, "IncrementationAutoNumerosAttestation");
            NumeroConvention = new DataAccessFieldDescription(this, "NumeroConvention");
            PartenaireEntrepriseTiersId = new DataAccessFieldDescription(this, "PartenaireEntrepriseTiersId");
            VisaFiscal = new DataAccessFieldDescription(this, "VisaFiscal");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.PartenaireCECAttestationCompteur et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPPartenaireCECAttestationCompteur : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription AnneeCloture;
        public readonly DataAccessFieldDescription DernierNumeroAttestation;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription PartenaireEntrepriseTiersId;

        public CFGIPPartenaireCECAttestationCompteur()
            : base("CFGIP", "PartenaireCECAttestationCompteur")
        {
            AnneeCloture = new DataAccessFieldDescription(this, "AnneeCloture");
            DernierNumeroAttestation = new DataAccessFieldDescription(this, "DernierNumeroAttestation");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            PartenaireEntrepriseTiersId = new DataAccessFieldDescription(this, "PartenaireEntrepriseTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.PartenaireCommentaire et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPPartenaireCommentaire : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Commentaire;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription PartenaireEntrepriseTiersId;

        public CFGIPPartenaireCommentaire()
            : base("CFGIP", "PartenaireCommentaire")
        {
            Commentaire = new DataAccessFieldDescription(this, "Commentaire");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            PartenaireEntrepriseTiersId = new DataAccessFieldDescription(this, "PartenaireEntrepriseTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.PartenaireCompte et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPPartenaireCompte : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription NumeroCompte;
        public readonly DataAccessFieldDescription PartenaireEntrepriseTiersId;

        public CFGIPPartenaireCompte()
            : base("CFGIP", "PartenaireCompte")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            NumeroCompte = new DataAccessFieldDescription(this, "NumeroCompte");
            PartenaireEntrepriseTiersId = new DataAccessFieldDescription(this, "PartenaireEntrepriseTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.PartenaireEDI et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPPartenaireEDI : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription PartenaireEntrepriseTiersId;

        public CFGIPPartenaireEDI()
            : base("CFGIP", "PartenaireEDI")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            PartenaireEntrepriseTiersId = new DataAccessFieldDescription(this, "PartenaireEntrepriseTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.PartenaireOGA et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPPartenaireOGA : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DateAgrement;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription NumeroAgrement;
        public readonly DataAccessFieldDescription PartenaireEntrepriseTiersId;

        public CFGIPPartenaireOGA()
            : base("CFGIP", "PartenaireOGA")
        {
            DateAgrement = new DataAccessFieldDescription(this, "DateAgrement");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            NumeroAgrement = new DataAccessFieldDescription(this, "NumeroAgrement");
            PartenaireEntrepriseTiersId = new DataAccessFieldDescription(this, "PartenaireEntrepriseTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.PartenaireTiers et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPPartenaireTiers : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription PartenaireEntrepriseTiersId;
        public readonly DataAccessFieldDescription TiersId;

        public CFGIPPartenaireTiers()
            : base("CFGIP", "PartenaireTiers")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            PartenaireEntrepriseTiersId = new DataAccessFieldDescription(this, "PartenaireEntrepriseTiersId");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.PartenaireTiersCEC et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPPartenaireTiersCEC : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription LieuExercice;
        public readonly DataAccessFieldDescription Observations;
        public readonly DataAccessFieldDescription Profession;
        public readonly DataAccessFieldDescription TypeAdhesion;

        public CFGIPPartenaireTiersCEC()
            : base("CFGIP", "PartenaireTiersCEC")
        {
            LieuExercice = new DataAccessFieldDescription(this, "LieuExercice");
            Observations = new DataAccessFieldDescription(this, "Observations");
            Profession = new DataAccessFieldDescription(this, "Profession");
            TypeAdhesion = new DataAccessFieldDescription(this, "TypeAdhesion");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.PartenaireTiersCECVisaFiscal et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPPartenaireTiersCECVisaFiscal : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DateEffetResiliation;
        public readonly DataAccessFieldDescription DateEffetSignature;
        public readonly DataAccessFieldDescription DateResiliation;
        public readonly DataAccessFieldDescription DateSignature;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription NumeroRegistre;
        public readonly DataAccessFieldDescription PartenaireEntrepriseTiersId;
        public readonly DataAccessFieldDescription TiersId;
        public readonly DataAccessFieldDescription Valide;

        public CFGIPPartenaireTiersCECVisaFiscal()
            : base("CFGIP", "PartenaireTiersCECVisaFiscal")
        {
            DateEffetResiliation = new DataAccessFieldDescription(this, "DateEffetResiliation");
            DateEffetSignature = new DataAccessFieldDescription(this, "DateEffetSignature");
            DateResiliation = new DataAccessFieldDescription(this, "DateResiliation");
            DateSignature = new DataAccessFieldDescription(this, "DateSignature");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            NumeroRegistre = new DataAccessFieldDescription(this, "NumeroRegistre");
            PartenaireEntrepriseTiersId = new DataAccessFieldDescription(this, "PartenaireEntrepriseTiersId");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
            Valide = new DataAccessFieldDescription(this, "Valide");
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.PartenaireTiersCECVisaFiscalValider et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPPartenaireTiersCECVisaFiscalValider : DataAccessTableDescriptionBase
    {
        public CFGIPPartenaireTiersCECVisaFiscalValider()
            : base("CFGIP", "PartenaireTiersCECVisaFiscalValider")
        {
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.PartenaireTiersOGA et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPPartenaireTiersOGA : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DateDebutAdhesion;
        public readonly DataAccessFieldDescription DateFinAdhesion;
        public readonly DataAccessFieldDescription NumeroAdherent;

        public CFGIPPartenaireTiersOGA()
            : base("CFGIP", "PartenaireTiersOGA")
        {
            DateDebutAdhesion = new DataAccessFieldDescription(this, "DateDebutAdhesion");
            DateFinAdhesion = new DataAccessFieldDescription(this, "DateFinAdhesion");
            NumeroAdherent = new DataAccessFieldDescription(this, "NumeroAdherent");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.PartenaireTypeConvention et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPPartenaireTypeConvention : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DateDebut;
        public readonly DataAccessFieldDescription DateFin;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription PartenaireId;
        public readonly DataAccessFieldDescription TypeConventionId;

        public CFGIPPartenaireTypeConvention()
            : base("CFGIP", "PartenaireTypeConvention")
        {
            DateDebut = new DataAccessFieldDescription(this, "DateDebut");
            DateFin = new DataAccessFieldDescription(this, "DateFin");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            PartenaireId = new DataAccessFieldDescription(this, "PartenaireId");
            TypeConventionId = new DataAccessFieldDescription(this, "TypeConventionId");
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.PartenaireTypeConventionAjouter et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPPartenaireTypeConventionAjouter : DataAccessTableDescriptionBase
    {
        public CFGIPPartenaireTypeConventionAjouter()
            : base("CFGIP", "PartenaireTypeConventionAjouter")
        {
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.PartenaireTypeConventionSupprimer et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPPartenaireTypeConventionSupprimer : DataAccessTableDescriptionBase
    {
        public CFGIPPartenaireTypeConventionSupprimer()
            : base("CFGIP", "PartenaireTypeConventionSupprimer")
        {
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.PersonnePhysique et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPPersonnePhysique : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DerniereDescriptionADate;
        public readonly DataAccessFieldDescription DerniereDescriptionPersonnePhysiqueId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription NumeroFiscal;
        public readonly DataAccessFieldDescription TiersId;

        public CFGIPPersonnePhysique()
            : base("CFGIP", "PersonnePhysique")
        {
            DerniereDescriptionADate = new DataAccessFieldDescription(this, "DerniereDescriptionADate");
            DerniereDescriptionPersonnePhysiqueId = new DataAccessFieldDescription(this, "DerniereDescriptionPersonnePhysiqueId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            NumeroFiscal = new DataAccessFieldDescription(this, "NumeroFiscal");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.PersonnePhysiqueDescription et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPPersonnePhysiqueDescription : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ADate;
        public readonly DataAccessFieldDescription AdresseId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription PersonnePhysiqueTiersId;

        public CFGIPPersonnePhysiqueDescription()
            : base("CFGIP", "PersonnePhysiqueDescription")
        {
            ADate = new DataAccessFieldDescription(this, "ADate");
            AdresseId = new DataAccessFieldDescription(this, "AdresseId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            PersonnePhysiqueTiersId = new DataAccessFieldDescription(this, "PersonnePhysiqueTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.PersonnePhysiqueUtilisateur et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPPersonnePhysiqueUtilisateur : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription PersonnePhysiqueTiersId;
        public readonly DataAccessFieldDescription UtilisateurId;

        public CFGIPPersonnePhysiqueUtilisateur()
            : base("CFGIP", "PersonnePhysiqueUtilisateur")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            PersonnePhysiqueTiersId = new DataAccessFieldDescription(this, "PersonnePhysiqueTiersId");
            UtilisateurId = new DataAccessFieldDescription(this, "UtilisateurId");
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.AssociationEntrepriseAjouteV2 et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoAssociationEntrepriseAjouteV2 : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DateEntree;
        public readonly DataAccessFieldDescription DateSortie;
        public readonly DataAccessFieldDescription DepartementAffiliationId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription EstDirigeantNonAssocie;
        public readonly DataAccessFieldDescription FonctionInterlocuteurId;
        public readonly DataAccessFieldDescription PartenaireMSAId;
        public readonly DataAccessFieldDescription ParticipeAExploitation;
        public readonly DataAccessFieldDescription TiersId;
        public readonly DataAccessFieldDescription TypeAffiliationCode;

        public CFGIPProcStoAssociationEntrepriseAjouteV2()
            : base("CFGIP", "AssociationEntrepriseAjouteV2")
        {
            DateEntree = new DataAccessFieldDescription(this, "DateEntree");
            DateSortie = new DataAccessFieldDescription(this, "DateSortie");
            DepartementAffiliationId = new DataAccessFieldDescription(this, "DepartementAffiliationId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            EstDirigeantNonAssocie = new DataAccessFieldDescription(this, "EstDirigeantNonAssocie");
            FonctionInterlocuteurId = new DataAccessFieldDescription(this, "FonctionInterlocuteurId");
            PartenaireMSAId = new DataAccessFieldDescription(this, "PartenaireMSAId");
            ParticipeAExploitation = new DataAccessFieldDescription(this, "ParticipeAExploitation");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
            TypeAffiliationCode = new DataAccessFieldDescription(this, "TypeAffiliationCode");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.AssociationEntrepriseModifieV2 et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoAssociationEntrepriseModifieV2 : DataAccessTableDescriptionBase
    {
        public CFGIPProcStoAssociationEntrepriseModifieV2()
            : base("CFGIP", "AssociationEntrepriseModifieV2")
        {
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.EcheancePieceModifier et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoEcheancePieceModifier : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Date;
        public readonly DataAccessFieldDescription DeviseId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Montant;
        public readonly DataAccessFieldDescription MontantDevise;
        public readonly DataAccessFieldDescription NoPiece;
        public readonly DataAccessFieldDescription Ordre;
        public readonly DataAccessFieldDescription TiersId;
        public readonly DataAccessFieldDescription TypeReglementId;

        public CFGIPProcStoEcheancePieceModifier()
            : base("CFGIP", "EcheancePieceModifier")
        {
            Date = new DataAccessFieldDescription(this, "Date");
            DeviseId = new DataAccessFieldDescription(this, "DeviseId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            Id = new DataAccessFieldDescription(this, "Id");
            Montant = new DataAccessFieldDescription(this, "Montant");
            MontantDevise = new DataAccessFieldDescription(this, "MontantDevise");
            NoPiece = new DataAccessFieldDescription(this, "NoPiece");
            Ordre = new DataAccessFieldDescription(this, "Ordre");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
            TypeReglementId = new DataAccessFieldDescription(this, "TypeReglementId");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.EntrepriseAjouteV2 et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoEntrepriseAjouteV2 : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ADate;
        public readonly DataAccessFieldDescription AssocieAdresseCorrespondanceId;
        public readonly DataAccessFieldDescription AssocieSignataireId;
        public readonly DataAccessFieldDescription AssujetissementDateDebut;
        public readonly DataAccessFieldDescription AssujetissementDateFin;
        public readonly DataAccessFieldDescription CategorieJuridiqueCodeInsee;
        public readonly DataAccessFieldDescription CategorieRevenuId;
        public readonly DataAccessFieldDescription CategorieServiceId;
        public readonly DataAccessFieldDescription CessationDate;
        public readonly DataAccessFieldDescription Cle;
        public readonly DataAccessFieldDescription CodeActiviteId;
        public readonly DataAccessFieldDescription CodeCDI;
        public readonly DataAccessFieldDescription CodeCpfId;
        public readonly DataAccessFieldDescription CodeNAFUId;
        public readonly DataAccessFieldDescription CodeNafId;
        public readonly DataAccessFieldDescription CodeServiceImpots;
        public readonly DataAccessFieldDescription ComptabiliteTenueId;
        public readonly DataAccessFieldDescription Contenu;
        public readonly DataAccessFieldDescription CorrespondanceAdresse;
        public readonly DataAccessFieldDescription CorrespondanceBoitePostale;
        public readonly DataAccessFieldDescription CorrespondanceCedex;
        public readonly DataAccessFieldDescription CorrespondanceCodeInseeCommune;
        public readonly DataAccessFieldDescription CorrespondanceCodePostal;
        public readonly DataAccessFieldDescription CorrespondanceCodePostalBureauDistrib;
        public readonly DataAccessFieldDescription CorrespondanceCommune;
        public readonly DataAccessFieldDescription CorrespondanceCommuneBureauDistrib;
        public readonly DataAccessFieldDescription CorrespondanceComplement;
        public readonly DataAccessFieldDescription CorrespondanceCountryId;
        public readonly DataAccessFieldDescription CorrespondanceDepartementId;
        public readonly DataAccessFieldDescription CorrespondanceId;
        public readonly DataAccessFieldDescription CorrespondanceProvince;
        public readonly DataAccessFieldDescription CreationDate;
        public readonly DataAccessFieldDescription DateCession;
        public readonly DataAccessFieldDescription DateDebutActivite;
        public readonly DataAccessFieldDescription DateEntreeGroupe;
        public readonly DataAccessFieldDescription DateFinActivite;
        public readonly DataAccessFieldDescription DateInscriptionRcs;
        public readonly DataAccessFieldDescription DateInscriptionRm;
        public readonly DataAccessFieldDescription DateLiquidation;
        public readonly DataAccessFieldDescription DateOuvertureProcedure;
        public readonly DataAccessFieldDescription DatePassageReel;
        public readonly DataAccessFieldDescription DateSortieGroupe;
        public readonly DataAccessFieldDescription Denomination;
        public readonly DataAccessFieldDescription DerniereDescriptionADate;
        public readonly DataAccessFieldDescription DerniereDescriptionEntrepriseId;
        public readonly DataAccessFieldDescription DescriptionModifiee;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription DureeVie;
        public readonly DataAccessFieldDescription EnregistrementInfosComptables;
        public readonly DataAccessFieldDescription EnregistrementInfosFiscales;
        public readonly DataAccessFieldDescription EnregistrementInfosJuridiques;
        public readonly DataAccessFieldDescription EnregistrementInfosSociales;
        public readonly DataAccessFieldDescription EnregistrementInfosTVA;
        public readonly DataAccessFieldDescription EstApplicationProrataDeductionTVA;
        public readonly DataAccessFieldDescription EstBlocageAccesDossier;
        public readonly DataAccessFieldDescription EstDossierDeTest;
        public readonly DataAccessFieldDescription EstDossierEnRepriseBalance;
        public readonly DataAccessFieldDescription EstEntrepriseRelevantDGE;
        public readonly DataAccessFieldDescription EstGestionDevise;
        public readonly DataAccessFieldDescription EstIntegrationFiscaleActive;
        public readonly DataAccessFieldDescription EstLieElrenex;
        public readonly DataAccessFieldDescription EstPartsSocialesDemembrees;
        public readonly DataAccessFieldDescription EstSoumisIS;
        public readonly DataAccessFieldDescription EstTenuSurIsapaye;
        public readonly DataAccessFieldDescription EstTenuSurTortalia;
        public readonly DataAccessFieldDescription EstTransferablePosteServeur;
        public readonly DataAccessFieldDescription ExigibiliteDateDebut;
        public readonly DataAccessFieldDescription ExigibiliteDateFin;
        public readonly DataAccessFieldDescription ExigibiliteTVAId;
        public readonly DataAccessFieldDescription Ics;
        public readonly DataAccessFieldDescription InformationAssujetissementId;
        public readonly DataAccessFieldDescription JourLimiteDepot;
        public readonly DataAccessFieldDescription LibelleActivite;
        public readonly DataAccessFieldDescription LibelleDossierTortalia;
        public readonly DataAccessFieldDescription LieuInscriptionRCS;
        public readonly DataAccessFieldDescription LieuInscriptionRM;
        public readonly DataAccessFieldDescription MettreAJourModulesCollaboratif;
        public readonly DataAccessFieldDescription ModeTenueComptabiliteId;
        public readonly DataAccessFieldDescription ModulesCollaboratif;
        public readonly DataAccessFieldDescription MontantCapital;
        public readonly DataAccessFieldDescription MotDePasse;
        public readonly DataAccessFieldDescription MotifCreation;
        public readonly DataAccessFieldDescription NatureProcedureId;
        public readonly DataAccessFieldDescription NbPartsSociales;
        public readonly DataAccessFieldDescription Nom;
        public readonly DataAccessFieldDescription NomCommercial;
        public readonly DataAccessFieldDescription NrFiscal;
        public readonly DataAccessFieldDescription NrNationalEmetteur;
        public readonly DataAccessFieldDescription NrRcs;
        public readonly DataAccessFieldDescription NrRm;
        public readonly DataAccessFieldDescription NrTvaIntracommunautaire;
        public readonly DataAccessFieldDescription NumeroDeDossier;
        public readonly DataAccessFieldDescription OptionAssujetissementId;
        public readonly DataAccessFieldDescription OptionExigibiliteId;
        public readonly DataAccessFieldDescription OptionPeriodiciteId;
        public readonly DataAccessFieldDescription OptionRegimeDeclarationTVA;
        public readonly DataAccessFieldDescription OptionRegimeFiscalId;
        public readonly DataAccessFieldDescription PerimetreIntegrationFiscaleId;
        public readonly DataAccessFieldDescription PeriodiciteDateDebut;
        public readonly DataAccessFieldDescription PeriodiciteDateFin;
        public readonly DataAccessFieldDescription PeriodiciteTVAId;
        public readonly DataAccessFieldDescription Prenom;
        public readonly DataAccessFieldDescription QualificationRelevesBancaires;
        public readonly DataAccessFieldDescription RealisationDeclarationTVAId;
        public readonly DataAccessFieldDescription RegimeDeclarationTVADateDebut;
        public readonly DataAccessFieldDescription RegimeDeclarationTVADateFin;
        public readonly DataAccessFieldDescription RegimeDeclarationTVAId;
        public readonly DataAccessFieldDescription RegimeFiscalId;
        public readonly DataAccessFieldDescription RegimeFiscalTVACode;
        public readonly DataAccessFieldDescription RelevesBancairesClientAutonome;
        public readonly DataAccessFieldDescription RelevesCaisse;
        public readonly DataAccessFieldDescription SIE;
        public readonly DataAccessFieldDescription SiegeSocialAdresse;
        public readonly DataAccessFieldDescription SiegeSocialBoitePostale;
        public readonly DataAccessFieldDescription SiegeSocialCedex;
        public readonly DataAccessFieldDescription SiegeSocialCodeInseeCommune;
        public readonly DataAccessFieldDescription SiegeSocialCodePostal;
        public readonly DataAccessFieldDescription SiegeSocialCodePostalBureauDistrib;
        public readonly DataAccessFieldDescription SiegeSocialCommune;
        public readonly DataAccessFieldDescription SiegeSocialCommuneBureauDistrib;
        public readonly DataAccessFieldDescription SiegeSocialComplement;
        public readonly DataAccessFieldDescription SiegeSocialCountryId;
        public readonly DataAccessFieldDescription SiegeSocialDepartementId;
        public readonly DataAccessFieldDescription SiegeSocialId;
        public readonly DataAccessFieldDescription SiegeSocialProvince;
        public readonly DataAccessFieldDescription Siren;
        public readonly DataAccessFieldDescription TiersId;
        public readonly DataAccessFieldDescription TitreId;
        public readonly DataAccessFieldDescription TypeAdresseCorrespondanceId;
        public readonly DataAccessFieldDescription TypeComptabiliteClientId;
        public readonly DataAccessFieldDescription TypeCynebexNiveauId;
        public readonly DataAccessFieldDescription TypeDeclarationTVAId;
        public readonly DataAccessFieldDescription TypeDossierId;
        public readonly DataAccessFieldDescription TypeEntreprise;
        public readonly DataAccessFieldDescription TypeFacturationClientId;
        public readonly DataAccessFieldDescription TypeFacturationElectroniqueClientId;

        public CFGIPProcStoEntrepriseAjouteV2()
            : base("CFGIP", "EntrepriseAjouteV2")
        {
            ADate = new DataAccessFieldDescription(this, "ADate");
            AssocieAdresseCorrespondanceId = new DataAccessFieldDescription(this, "AssocieAdresseCorrespondanceId");
            AssocieSignataireId = new DataAccessFieldDescription(this, "AssocieSignataireId");
            AssujetissementDateDebut = new DataAccessFieldDescription(this, "AssujetissementDateDebut");
            AssujetissementDateFin = new DataAccessFieldDescription(this, "AssujetissementDateFin");
            CategorieJuridiqueCodeInsee = new DataAccessFieldDescription(this, "CategorieJuridiqueCodeInsee");
            CategorieRevenuId = new DataAccessFieldDescription(this, "CategorieRevenuId");
            CategorieServiceId = new DataAccessFieldDescription(this, "CategorieServiceId");
            CessationDate = new DataAccessFieldDescription(this, "CessationDate");
            Cle = new DataAccessFieldDescription(this, "Cle");
            CodeActiviteId = new DataAccessFieldDescription(this, "CodeActiviteId");
            CodeCDI = new DataAccessFieldDescription(this, "CodeCDI");
            CodeCpfId = new DataAccessFieldDescription(this, "CodeCpfId");
            CodeNAFUId = new DataAccessFieldDescription(this, "CodeNAFUId");
            CodeNafId = new DataAccessFieldDescription(this, "CodeNafId");
            CodeServiceImpots = new DataAccessFieldDescription(this, "CodeServiceImpots");
            ComptabiliteTenueId = new DataAccessFieldDescription(this, "ComptabiliteTenueId");
            Contenu = new DataAccessFieldDescription(this, "Contenu");
            CorrespondanceAdresse = new DataAccessFieldDescription(this, "CorrespondanceAdresse");
            CorrespondanceBoitePostale = new DataAccessFieldDescription(this, "CorrespondanceBoitePostale");
            CorrespondanceCedex = new DataAccessFieldDescription(this, "CorrespondanceCedex");
            CorrespondanceCodeInseeCommune = new DataAccessFieldDescription(this, "CorrespondanceCodeInseeCommune");
            CorrespondanceCodePostal = new DataAccessFieldDescription(this, "CorrespondanceCodePostal");
            CorrespondanceCodePostalBureauDistrib = new DataAccessFieldDescription(this, "CorrespondanceCodePostalBureauDistrib");
            CorrespondanceCommune = new DataAccessFieldDescription(this, "CorrespondanceCommune");
            CorrespondanceCommuneBureauDistrib = new DataAccessFieldDescription(this, "CorrespondanceCommuneBureauDistrib");
            CorrespondanceComplement = new DataAccessFieldDescription(this, "CorrespondanceComplement");
            CorrespondanceCountryId = new DataAccessFieldDescription(this, "CorrespondanceCountryId");
            CorrespondanceDepartementId = new DataAccessFieldDescription(this, "CorrespondanceDepartementId");
            CorrespondanceId = new DataAccessFieldDescription(this, "CorrespondanceId");
            CorrespondanceProvince = new DataAccessFieldDescription(this, "CorrespondanceProvince");
            CreationDate = new DataAccessFieldDescription(this, "CreationDate");
            DateCession = new DataAccessFieldDescription(this, "DateCession");
            DateDebutActivite = new DataAccessFieldDescription(this, "DateDebutActivite");
            DateEntreeGroupe = new DataAccessFieldDescription(this, "DateEntreeGroupe");
            DateFinActivite = new DataAccessFieldDescription(this, "DateFinActivite");
            DateInscriptionRcs = new DataAccessFieldDescription(this, "DateInscriptionRcs");
            DateInscriptionRm = new DataAccessFieldDescription(this, "DateInscriptionRm");
            DateLiquidation = new DataAccessFieldDescription(this, "DateLiquidation");
            DateOuvertureProcedure = new DataAccessFieldDescription(this, "DateOuvertureProcedure");
            DatePassageReel = new DataAccessFieldDescription(this, "DatePassageReel");
            DateSortieGroupe = new DataAccessFieldDescription(this, "DateSortieGroupe");
            Denomination = new DataAccessFieldDescription(this, "Denomination");
            DerniereDescriptionADate = new DataAccessFieldDescription(this, "DerniereDescriptionADate");
            DerniereDescriptionEntrepriseId = new DataAccessFieldDescription(this, "DerniereDescriptionEntrepriseId");
            DescriptionModifiee = new DataAccessFieldDescription(this, "DescriptionModifiee");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            DureeVie = new DataAccessFieldDescription(this, "DureeVie");
            EnregistrementInfosComptables = new DataAccessFieldDescription(this, "EnregistrementInfosComptables");
            EnregistrementInfosFiscales = new DataAccessFieldDescription(this, "EnregistrementInfosFiscales");
            EnregistrementInfosJuridiques = new DataAccessFieldDescription(this, "EnregistrementInfosJuridiques");
            EnregistrementInfosSociales = new DataAccessFieldDescription(this, "EnregistrementInfosSociales");
            EnregistrementInfosTVA = new DataAccessFieldDescription(this, "EnregistrementInfosTVA");
            EstApplicationProrataDeductionTVA = new DataAccessFieldDescription(this, "EstApplicationProrataDeductionTVA");
            EstBlocageAccesDossier = new DataAccessFieldDescription(this, "EstBlocageAccesDossier");
            EstDossierDeTest = new DataAccessFieldDescription(this, "EstDossierDeTest");
            EstDossierEnRepriseBalance = new DataAccessFieldDescription(this, "EstDossierEnRepriseBalance");
            EstEntrepriseRelevantDGE = new DataAccessFieldDescription(this, "EstEntrepriseRelevantDGE");
            EstGestionDevise = new DataAccessFieldDescription(this, "EstGestionDevise");
            EstIntegrationFiscaleActive = new DataAccessFieldDescription(this, "EstIntegrationFiscaleActive");
            EstLieElrenex = new DataAccessFieldDescription(this, "EstLieElrenex");
            EstPartsSocialesDemembrees = new DataAccessFieldDescription(this, "EstPartsSocialesDemembrees");
            EstSoumisIS = new DataAccessFieldDescription(this, "EstSoumisIS");
            EstTenuSurIsapaye = new DataAccessFieldDescription(this, "EstTenuSurIsapaye");
            EstTenuSurTortalia = new DataAccessFieldDescription(this, "EstTenuSurTortalia");
            EstTransferablePosteServeur = new DataAccessFieldDescription(this, "EstTransferablePosteServeur");
            ExigibiliteDateDebut = new DataAccessFieldDescription(this, "ExigibiliteDateDebut");
            ExigibiliteDateFin = new DataAccessFieldDescription(this, "ExigibiliteDateFin");
            ExigibiliteTVAId = new DataAccessFieldDescription(this, "ExigibiliteTVAId");
            Ics = new DataAccessFieldDescription(this, "Ics");
            InformationAssujetissementId = new DataAccessFieldDescription(this, "InformationAssujetissementId");
            JourLimiteDepot = new DataAccessFieldDescription(this, "JourLimiteDepot");
            LibelleActivite = new DataAccessFieldDescription(this, "LibelleActivite");
            LibelleDossierTortalia = new DataAccessFieldDescription(this, "LibelleDossierTortalia");
            LieuInscriptionRCS = new DataAccessFieldDescription(this, "LieuInscriptionRCS");
            LieuInscriptionRM = new DataAccessFieldDescription(this, "LieuInscriptionRM");
            MettreAJourModulesCollaboratif = new DataAccessFieldDescription(this, "MettreAJourModulesCollaboratif");
            ModeTenueComptabiliteId = new DataAccessFieldDescription(this, "ModeTenueComptabiliteId");
            ModulesCollaboratif = new DataAccessFieldDescription(this, "ModulesCollaboratif");
            MontantCapital = new DataAccessFieldDescription(this, "MontantCapital");
            MotDePasse = new DataAccessFieldDescription(this, "MotDePasse");
            MotifCreation = new DataAccessFieldDescription(this, "MotifCreation");
            NatureProcedureId = new DataAccessFieldDescription(this, "NatureProcedureId");
            NbPartsSociales = new DataAccessFieldDescription(this, "NbPartsSociales");
            Nom = new DataAccessFieldDescription(this, "Nom");
            NomCommercial = new DataAccessFieldDescription(this, "NomCommercial");
            NrFiscal = new DataAccessFieldDescription(this, "NrFiscal");
            NrNationalEmetteur = new DataAccessFieldDescription(this, "NrNationalEmetteur");
            NrRcs = new DataAccessFieldDescription(this, "NrRcs");
            NrRm = new DataAccessFieldDescription(this, "NrRm");
            NrTvaIntracommunautaire = new DataAccessFieldDescription(this, "NrTvaIntracommunautaire");
            NumeroDeDossier = new DataAccessFieldDescription(this, "NumeroDeDossier");
            OptionAssujetissementId = new DataAccessFieldDescription(this, "OptionAssujetissementId");
            OptionExigibiliteId = new DataAccessFieldDescription(this, "OptionExigibiliteId");
            OptionPeriodiciteId = new DataAccessFieldDescription(this, "OptionPeriodiciteId");
            OptionRegimeDeclarationTVA = new DataAccessFieldDescription(this, "OptionRegimeDeclarationTVA");
            OptionRegimeFiscalId = new DataAccessFieldDescription(this, "OptionRegimeFiscalId");
            PerimetreIntegrationFiscaleId = new DataAccessFieldDescription(this, "PerimetreIntegrationFiscaleId");
            PeriodiciteDateDebut = new DataAccessFieldDescription(this, "PeriodiciteDateDebut");
            PeriodiciteDateFin = new DataAccessFieldDescription(this, "PeriodiciteDateFin");
            PeriodiciteTVAId = new DataAccessFieldDescription(this, "PeriodiciteTVAId");
            Prenom = new DataAccessFieldDescription(this, "Prenom");
            QualificationRelevesBancaires = new DataAccessFieldDescription(this, "QualificationRelevesBancaires");
            RealisationDeclarationTVAId = new DataAccessFieldDescription(this, "RealisationDeclarationTVAId");
            RegimeDeclarationTVADateDebut = new DataAccessFieldDescription(this, "RegimeDeclarationTVADateDebut");
            RegimeDeclarationTVADateFin = new DataAccessFieldDescription(this, "RegimeDeclarationTVADateFin");
            RegimeDeclarationTVAId = new DataAccessFieldDescription(this, "RegimeDeclarationTVAId");
            RegimeFiscalId = new DataAccessFieldDescription(this, "RegimeFiscalId");
            RegimeFiscalTVACode = new DataAccessFieldDescription(this, "RegimeFiscalTVACode");
            RelevesBancairesClientAutonome = new DataAccessFieldDescription(this, "RelevesBancairesClientAutonome");
            RelevesCaisse = new DataAccessFieldDescription(this, "RelevesCaisse");
            SIE = new DataAccessFieldDescription(this, "SIE");
            SiegeSocialAdresse = new DataAccessFieldDescription(this, "SiegeSocialAdresse");
            SiegeSocialBoitePostale = new DataAccessFieldDescription(this, "SiegeSocialBoitePostale");
            SiegeSocialCedex = new DataAccessFieldDescription(this, "SiegeSocialCedex");
            SiegeSocialCodeInseeCommune = new DataAccessFieldDescription(this, "SiegeSocialCodeInseeCommune");
            SiegeSocialCodePostal = new DataAccessFieldDescription(this, "SiegeSocialCodePostal");
            SiegeSocialCodePostalBureauDistrib = new DataAccessFieldDescription(this, "SiegeSocialCodePostalBureauDistrib");
            SiegeSocialCommune = new DataAccessFieldDescription(this, "SiegeSocialCommune");
            SiegeSocialCommuneBureauDistrib = new DataAccessFieldDescription(this, "SiegeSocialCommuneBureauDistrib");
            SiegeSocialComplement = new DataAccessFieldDescription(this, "SiegeSocialComplement");
            SiegeSocialCountryId = new DataAccessFieldDescription(this, "SiegeSocialCountryId");
            SiegeSocialDepartementId = new DataAccessFieldDescription(this, "SiegeSocialDepartementId");
            SiegeSocialId = new DataAccessFieldDescription(this, "SiegeSocialId");
            SiegeSocialProvince = new DataAccessFieldDescription(this, "SiegeSocialProvince");
            Siren = new DataAccessFieldDescription(this, "Siren");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
            TitreId = new DataAccessFieldDescription(this, "TitreId");
            TypeAdresseCorrespondanceId = new DataAccessFieldDescription(this, "TypeAdresseCorrespondanceId");
            TypeComptabiliteClientId = new DataAccessFieldDescription(this, "TypeComptabiliteClientId");
            TypeCynebexNiveauId = new DataAccessFieldDescription(this, "TypeCynebexNiveauId");
            TypeDeclarationTVAId = new DataAccessFieldDescription(this, "TypeDeclarationTVAId");
            TypeDossierId = new DataAccessFieldDescription(this, "TypeDossierId");
            TypeEntreprise = new DataAccessFieldDescription(this, "TypeEntreprise");
            TypeFacturationClientId = new DataAccessFieldDescription(this, "TypeFacturationClientId");
            TypeFacturationElectroniqueClientId = new DataAccessFieldDescription(this, "TypeFacturationElectroniqueClientId");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.EntrepriseModifieV2 et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoEntrepriseModifieV2 : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ADate;
        public readonly DataAccessFieldDescription AssocieAdresseCorrespondanceId;
        public readonly DataAccessFieldDescription AssocieSignataireId;
        public readonly DataAccessFieldDescription AssujetissementDateDebut;
        public readonly DataAccessFieldDescription AssujetissementDateFin;
        public readonly DataAccessFieldDescription CategorieJuridiqueCodeInsee;
        public readonly DataAccessFieldDescription CategorieRevenuId;
        public readonly DataAccessFieldDescription CategorieServiceId;
        public readonly DataAccessFieldDescription CessationDate;
        public readonly DataAccessFieldDescription Cle;
        public readonly DataAccessFieldDescription CodeActiviteId;
        public readonly DataAccessFieldDescription CodeCDI;
        public readonly DataAccessFieldDescription CodeCpfId;
        public readonly DataAccessFieldDescription CodeNAFUId;
        public readonly DataAccessFieldDescription CodeNafId;
        public readonly DataAccessFieldDescription CodeServiceImpots;
        public readonly DataAccessFieldDescription ComptabiliteTenueId;
        public readonly DataAccessFieldDescription Contenu;
        public readonly DataAccessFieldDescription CorrespondanceAdresse;
        public readonly DataAccessFieldDescription CorrespondanceBoitePostale;
        public readonly DataAccessFieldDescription CorrespondanceCedex;
        public readonly DataAccessFieldDescription CorrespondanceCodeInseeCommune;
        public readonly DataAccessFieldDescription CorrespondanceCodePostal;
        public readonly DataAccessFieldDescription CorrespondanceCodePostalBureauDistrib;
        public readonly DataAccessFieldDescription CorrespondanceCommune;
        public readonly DataAccessFieldDescription CorrespondanceCommuneBureauDistrib;
        public readonly DataAccessFieldDescription CorrespondanceComplement;
        public readonly DataAccessFieldDescription CorrespondanceCountryId;
        public readonly DataAccessFieldDescription CorrespondanceDepartementId;
        public readonly DataAccessFieldDescription CorrespondanceId;
        public readonly DataAccessFieldDescription CorrespondanceProvince;
        public readonly DataAccessFieldDescription CreationDate;
        public readonly DataAccessFieldDescription DateCession;
        public readonly DataAccessFieldDescription DateDebutActivite;
        public readonly DataAccessFieldDescription DateEntreeGroupe;
        public readonly DataAccessFieldDescription DateFinActivite;
        public readonly DataAccessFieldDescription DateInscriptionRcs;
        public readonly DataAccessFieldDescription DateInscriptionRm;
        public readonly DataAccessFieldDescription DateLiquidation;
        public readonly DataAccessFieldDescription DateOuvertureProcedure;
        public readonly DataAccessFieldDescription DatePassageReel;
        public readonly DataAccessFieldDescription DateSortieGroupe;
        public readonly DataAccessFieldDescription Denomination;
        public readonly DataAccessFieldDescription DerniereDescriptionADate;
        public readonly DataAccessFieldDescription DerniereDescriptionEntrepriseId;
        public readonly DataAccessFieldDescription DescriptionModifiee;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription DureeVie;
        public readonly DataAccessFieldDescription EnregistrementInfosComptables;
        public readonly DataAccessFieldDescription EnregistrementInfosFiscales;
        public readonly DataAccessFieldDescription EnregistrementInfosJuridiques;
        public readonly DataAccessFieldDescription EnregistrementInfosSociales;
        public readonly DataAccessFieldDescription EnregistrementInfosTVA;
        public readonly DataAccessFieldDescription EstApplicationProrataDeductionTVA;
        public readonly DataAccessFieldDescription EstBlocageAccesDossier;
        public readonly DataAccessFieldDescription EstDossierDeTest;
        public readonly DataAccessFieldDescription EstDossierEnRepriseBalance;
        public readonly DataAccessFieldDescription EstEntrepriseRelevantDGE;
        public readonly DataAccessFieldDescription EstGestionDevise;
        public readonly DataAccessFieldDescription EstIntegrationFiscaleActive;
        public readonly DataAccessFieldDescription EstLieElrenex;
        public readonly DataAccessFieldDescription EstPartsSocialesDemembrees;
        public readonly DataAccessFieldDescription EstSoumisIS;
        public readonly DataAccessFieldDescription EstTenuSurIsapaye;
        public readonly DataAccessFieldDescription EstTenuSurTortalia;
        public readonly DataAccessFieldDescription EstTransferablePosteServeur;
        public readonly DataAccessFieldDescription ExigibiliteDateDebut;
        public readonly DataAccessFieldDescription ExigibiliteDateFin;
        public readonly DataAccessFieldDescription ExigibiliteTVAId;
        public readonly DataAccessFieldDescription Ics;
        public readonly DataAccessFieldDescription InformationAssujetissementId;
        public readonly DataAccessFieldDescription JourLimiteDepot;
        public readonly DataAccessFieldDescription LibelleActivite;
        public readonly DataAccessFieldDescription LibelleDossierTortalia;
        public readonly DataAccessFieldDescription LieuInscriptionRCS;
        public readonly DataAccessFieldDescription LieuInscriptionRM;
        public readonly DataAccessFieldDescription MettreAJourModulesCollaboratif;
        public readonly DataAccessFieldDescription ModeTenueComptabiliteId;
        public readonly DataAccessFieldDescription ModulesCollaboratif;
        public readonly DataAccessFieldDescription MontantCapital;
        public readonly DataAccessFieldDescription MotDePasse;
        public readonly DataAccessFieldDescription MotifCreation;
        public readonly DataAccessFieldDescription NatureProcedureId;
        public readonly DataAccessFieldDescription NbPartsSociales;
        public readonly DataAccessFieldDescription Nom;
        public readonly DataAccessFieldDescription NomCommercial;
        public readonly DataAccessFieldDescription NrFiscal;
        public readonly DataAccessFieldDescription NrNationalEmetteur;
        public readonly DataAccessFieldDescription NrRcs;
        public readonly DataAccessFieldDescription NrRm;
        public readonly DataAccessFieldDescription NrTvaIntracommunautaire;
        public readonly DataAccessFieldDescription NumeroDeDossier;
        public readonly DataAccessFieldDescription OptionAssujetissementId;
        public readonly DataAccessFieldDescription OptionExigibiliteId;
        public readonly DataAccessFieldDescription OptionPeriodiciteId;
        public readonly DataAccessFieldDescription OptionRegimeDeclarationTVA;
        public readonly DataAccessFieldDescription OptionRegimeFiscalId;
        public readonly DataAccessFieldDescription PerimetreIntegrationFiscaleId;
        public readonly DataAccessFieldDescription PeriodiciteDateDebut;
        public readonly DataAccessFieldDescription PeriodiciteDateFin;
        public readonly DataAccessFieldDescription PeriodiciteTVAId;
        public readonly DataAccessFieldDescription Prenom;
        public readonly DataAccessFieldDescription QualificationRelevesBancaires;
        public readonly DataAccessFieldDescription RealisationDeclarationTVAId;
        public readonly DataAccessFieldDescription RegimeDeclarationTVADateDebut;
        public readonly DataAccessFieldDescription RegimeDeclarationTVADateFin;
        public readonly DataAccessFieldDescription RegimeDeclarationTVAId;
        public readonly DataAccessFieldDescription RegimeFiscalId;
        public readonly DataAccessFieldDescription RegimeFiscalTVACode;
        public readonly DataAccessFieldDescription RelevesBancairesClientAutonome;
        public readonly DataAccessFieldDescription RelevesCaisse;
        public readonly DataAccessFieldDescription SIE;
        public readonly DataAccessFieldDescription SiegeSocialAdresse;
        public readonly DataAccessFieldDescription SiegeSocialBoitePostale;
        public readonly DataAccessFieldDescription SiegeSocialCedex;
        public readonly DataAccessFieldDescription SiegeSocialCodeInseeCommune;
        public readonly DataAccessFieldDescription SiegeSocialCodePostal;
        public readonly DataAccessFieldDescription SiegeSocialCodePostalBureauDistrib;
        public readonly DataAccessFieldDescription SiegeSocialCommune;
        public readonly DataAccessFieldDescription SiegeSocialCommuneBureauDistrib;
        public readonly DataAccessFieldDescription SiegeSocialComplement;
        public readonly DataAccessFieldDescription SiegeSocialCountryId;
        public readonly DataAccessFieldDescription SiegeSocialDepartementId;
        public readonly DataAccessFieldDescription SiegeSocialId;
        public readonly DataAccessFieldDescription SiegeSocialProvince;
        public readonly DataAccessFieldDescription Siren;
        public readonly DataAccessFieldDescription TiersId;
        public readonly DataAccessFieldDescription TitreId;
        public readonly DataAccessFieldDescription TypeAdresseCorrespondanceId;
        public readonly DataAccessFieldDescription TypeComptabiliteClientId;
        public readonly DataAccessFieldDescription TypeCynebexNiveauId;
        public readonly DataAccessFieldDescription TypeDeclarationTVAId;
        public readonly DataAccessFieldDescription TypeDossierId;
        public readonly DataAccessFieldDescription TypeEntreprise;
        public readonly DataAccessFieldDescription TypeFacturationClientId;
        public readonly DataAccessFieldDescription TypeFacturationElectroniqueClientId;

        public CFGIPProcStoEntrepriseModifieV2()
            : base("CFGIP", "EntrepriseModifieV2")
        {
            ADate = new DataAccessFieldDescription(this, "ADate");
            AssocieAdresseCorrespondanceId = new DataAccessFieldDescription(this, "AssocieAdresseCorrespondanceId");
            AssocieSignataireId = new DataAccessFieldDescription(this, "AssocieSignataireId");
            AssujetissementDateDebut = new DataAccessFieldDescription(this, "AssujetissementDateDebut");
            AssujetissementDateFin = new DataAccessFieldDescription(this, "AssujetissementDateFin");
            CategorieJuridiqueCodeInsee = new DataAccessFieldDescription(this, "CategorieJuridiqueCodeInsee");
            CategorieRevenuId = new DataAccessFieldDescription(this, "CategorieRevenuId");
            CategorieServiceId = new DataAccessFieldDescription(this, "CategorieServiceId");
            CessationDate = new DataAccessFieldDescription(this, "CessationDate");
            Cle = new DataAccessFieldDescription(this, "Cle");
            CodeActiviteId = new DataAccessFieldDescription(this, "CodeActiviteId");
            CodeCDI = new DataAccessFieldDescription(this, "CodeCDI");
            CodeCpfId = new DataAccessFieldDescription(this, "CodeCpfId");
            CodeNAFUId = new DataAccessFieldDescription(this, "CodeNAFUId");
            CodeNafId = new DataAccessFieldDescription(this, "CodeNafId");
            CodeServiceImpots = new DataAccessFieldDescription(this, "CodeServiceImpots");
            ComptabiliteTenueId = new DataAccessFieldDescription(this, "ComptabiliteTenueId");
            Contenu = new DataAccessFieldDescription(this, "Contenu");
            CorrespondanceAdresse = new DataAccessFieldDescription(this, "CorrespondanceAdresse");
            CorrespondanceBoitePostale = new DataAccessFieldDescription(this, "CorrespondanceBoitePostale");
            CorrespondanceCedex = new DataAccessFieldDescription(this, "CorrespondanceCedex");
            CorrespondanceCodeInseeCommune = new DataAccessFieldDescription(this, "CorrespondanceCodeInseeCommune");
            CorrespondanceCodePostal = new DataAccessFieldDescription(this, "CorrespondanceCodePostal");
            CorrespondanceCodePostalBureauDistrib = new DataAccessFieldDescription(this, "CorrespondanceCodePostalBureauDistrib");
            CorrespondanceCommune = new DataAccessFieldDescription(this, "CorrespondanceCommune");
            CorrespondanceCommuneBureauDistrib = new DataAccessFieldDescription(this, "CorrespondanceCommuneBureauDistrib");
            CorrespondanceComplement = new DataAccessFieldDescription(this, "CorrespondanceComplement");
            CorrespondanceCountryId = new DataAccessFieldDescription(this, "CorrespondanceCountryId");
            CorrespondanceDepartementId = new DataAccessFieldDescription(this, "CorrespondanceDepartementId");
            CorrespondanceId = new DataAccessFieldDescription(this, "CorrespondanceId");
            CorrespondanceProvince = new DataAccessFieldDescription(this, "CorrespondanceProvince");
            CreationDate = new DataAccessFieldDescription(this, "CreationDate");
            DateCession = new DataAccessFieldDescription(this, "DateCession");
            DateDebutActivite = new DataAccessFieldDescription(this, "DateDebutActivite");
            DateEntreeGroupe = new DataAccessFieldDescription(this, "DateEntreeGroupe");
            DateFinActivite = new DataAccessFieldDescription(this, "DateFinActivite");
            DateInscriptionRcs = new DataAccessFieldDescription(this, "DateInscriptionRcs");
            DateInscriptionRm = new DataAccessFieldDescription(this, "DateInscriptionRm");
            DateLiquidation = new DataAccessFieldDescription(this, "DateLiquidation");
            DateOuvertureProcedure = new DataAccessFieldDescription(this, "DateOuvertureProcedure");
            DatePassageReel = new DataAccessFieldDescription(this, "DatePassageReel");
            DateSortieGroupe = new DataAccessFieldDescription(this, "DateSortieGroupe");
            Denomination = new DataAccessFieldDescription(this, "Denomination");
            DerniereDescriptionADate = new DataAccessFieldDescription(this, "DerniereDescriptionADate");
            DerniereDescriptionEntrepriseId = new DataAccessFieldDescription(this, "DerniereDescriptionEntrepriseId");
            DescriptionModifiee = new DataAccessFieldDescription(this, "DescriptionModifiee");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            DureeVie = new DataAccessFieldDescription(this, "DureeVie");
            EnregistrementInfosComptables = new DataAccessFieldDescription(this, "EnregistrementInfosComptables");
            EnregistrementInfosFiscales = new DataAccessFieldDescription(this, "EnregistrementInfosFiscales");
            EnregistrementInfosJuridiques = new DataAccessFieldDescription(this, "EnregistrementInfosJuridiques");
            EnregistrementInfosSociales = new DataAccessFieldDescription(this, "EnregistrementInfosSociales");
            EnregistrementInfosTVA = new DataAccessFieldDescription(this, "EnregistrementInfosTVA");
            EstApplicationProrataDeductionTVA = new DataAccessFieldDescription(this, "EstApplicationProrataDeductionTVA");
            EstBlocageAccesDossier = new DataAccessFieldDescription(this, "EstBlocageAccesDossier");
            EstDossierDeTest = new DataAccessFieldDescription(this, "EstDossierDeTest");
            EstDossierEnRepriseBalance = new DataAccessFieldDescription(this, "EstDossierEnRepriseBalance");
            EstEntrepriseRelevantDGE = new DataAccessFieldDescription(this, "EstEntrepriseRelevantDGE");
            EstGestionDevise = new DataAccessFieldDescription(this, "EstGestionDevise");
            EstIntegrationFiscaleActive = new DataAccessFieldDescription(this, "EstIntegrationFiscaleActive");
            EstLieElrenex = new DataAccessFieldDescription(this, "EstLieElrenex");
            EstPartsSocialesDemembrees = new DataAccessFieldDescription(this, "EstPartsSocialesDemembrees");
            EstSoumisIS = new DataAccessFieldDescription(this, "EstSoumisIS");
            EstTenuSurIsapaye = new DataAccessFieldDescription(this, "EstTenuSurIsapaye");
            EstTenuSurTortalia = new DataAccessFieldDescription(this, "EstTenuSurTortalia");
            EstTransferablePosteServeur = new DataAccessFieldDescription(this, "EstTransferablePosteServeur");
            ExigibiliteDateDebut = new DataAccessFieldDescription(this, "ExigibiliteDateDebut");
            ExigibiliteDateFin = new DataAccessFieldDescription(this, "ExigibiliteDateFin");
            ExigibiliteTVAId = new DataAccessFieldDescription(this, "ExigibiliteTVAId");
            Ics = new DataAccessFieldDescription(this, "Ics");
            InformationAssujetissementId = new DataAccessFieldDescription(this, "InformationAssujetissementId");
            JourLimiteDepot = new DataAccessFieldDescription(this, "JourLimiteDepot");
            LibelleActivite = new DataAccessFieldDescription(this, "LibelleActivite");
            LibelleDossierTortalia = new DataAccessFieldDescription(this, "LibelleDossierTortalia");
            LieuInscriptionRCS = new DataAccessFieldDescription(this, "LieuInscriptionRCS");
            LieuInscriptionRM = new DataAccessFieldDescription(this, "LieuInscriptionRM");
            MettreAJourModulesCollaboratif = new DataAccessFieldDescription(this, "MettreAJourModulesCollaboratif");
            ModeTenueComptabiliteId = new DataAccessFieldDescription(this, "ModeTenueComptabiliteId");
            ModulesCollaboratif = new DataAccessFieldDescription(this, "ModulesCollaboratif");
            MontantCapital = new DataAccessFieldDescription(this, "MontantCapital");
            MotDePasse = new DataAccessFieldDescription(this, "MotDePasse");
            MotifCreation = new DataAccessFieldDescription(this, "MotifCreation");
            NatureProcedureId = new DataAccessFieldDescription(this, "NatureProcedureId");
            NbPartsSociales = new DataAccessFieldDescription(this, "NbPartsSociales");
            Nom = new DataAccessFieldDescription(this, "Nom");
            NomCommercial = new DataAccessFieldDescription(this, "NomCommercial");
            NrFiscal = new DataAccessFieldDescription(this, "NrFiscal");
            NrNationalEmetteur = new DataAccessFieldDescription(this, "NrNationalEmetteur");
            NrRcs = new DataAccessFieldDescription(this, "NrRcs");
            NrRm = new DataAccessFieldDescription(this, "NrRm");
            NrTvaIntracommunautaire = new DataAccessFieldDescription(this, "NrTvaIntracommunautaire");
            NumeroDeDossier = new DataAccessFieldDescription(this, "NumeroDeDossier");
            OptionAssujetissementId = new DataAccessFieldDescription(this, "OptionAssujetissementId");
            OptionExigibiliteId = new DataAccessFieldDescription(this, "OptionExigibiliteId");
            OptionPeriodiciteId = new DataAccessFieldDescription(this, "OptionPeriodiciteId");
            OptionRegimeDeclarationTVA = new DataAccessFieldDescription(this, "OptionRegimeDeclarationTVA");
            OptionRegimeFiscalId = new DataAccessFieldDescription(this, "OptionRegimeFiscalId");
            PerimetreIntegrationFiscaleId = new DataAccessFieldDescription(this, "PerimetreIntegrationFiscaleId");
            PeriodiciteDateDebut = new DataAccessFieldDescription(this, "PeriodiciteDateDebut");
            PeriodiciteDateFin = new DataAccessFieldDescription(this, "PeriodiciteDateFin");
            PeriodiciteTVAId = new DataAccessFieldDescription(this, "PeriodiciteTVAId");
            Prenom = new DataAccessFieldDescription(this, "Prenom");
            QualificationRelevesBancaires = new DataAccessFieldDescription(this, "QualificationRelevesBancaires");
            RealisationDeclarationTVAId = new DataAccessFieldDescription(this, "RealisationDeclarationTVAId");
            RegimeDeclarationTVADateDebut = new DataAccessFieldDescription(this, "RegimeDeclarationTVADateDebut");
            RegimeDeclarationTVADateFin = new DataAccessFieldDescription(this, "RegimeDeclarationTVADateFin");
            RegimeDeclarationTVAId = new DataAccessFieldDescription(this, "RegimeDeclarationTVAId");
            RegimeFiscalId = new DataAccessFieldDescription(this, "RegimeFiscalId");
            RegimeFiscalTVACode = new DataAccessFieldDescription(this, "RegimeFiscalTVACode");
            RelevesBancairesClientAutonome = new DataAccessFieldDescription(this, "RelevesBancairesClientAutonome");
            RelevesCaisse = new DataAccessFieldDescription(this, "RelevesCaisse");
            SIE = new DataAccessFieldDescription(this, "SIE");
            SiegeSocialAdresse = new DataAccessFieldDescription(this, "SiegeSocialAdresse");
            SiegeSocialBoitePostale = new DataAccessFieldDescription(this, "SiegeSocialBoitePostale");
            SiegeSocialCedex = new DataAccessFieldDescription(this, "SiegeSocialCedex");
            SiegeSocialCodeInseeCommune = new DataAccessFieldDescription(this, "SiegeSocialCodeInseeCommune");
            SiegeSocialCodePostal = new DataAccessFieldDescription(this, "SiegeSocialCodePostal");
            SiegeSocialCodePostalBureauDistrib = new DataAccessFieldDescription(this, "SiegeSocialCodePostalBureauDistrib");
            SiegeSocialCommune = new DataAccessFieldDescription(this, "SiegeSocialCommune");
            SiegeSocialCommuneBureauDistrib = new DataAccessFieldDescription(this, "SiegeSocialCommuneBureauDistrib");
            SiegeSocialComplement = new DataAccessFieldDescription(this, "SiegeSocialComplement");
            SiegeSocialCountryId = new DataAccessFieldDescription(this, "SiegeSocialCountryId");
            SiegeSocialDepartementId = new DataAccessFieldDescription(this, "SiegeSocialDepartementId");
            SiegeSocialId = new DataAccessFieldDescription(this, "SiegeSocialId");
            SiegeSocialProvince = new DataAccessFieldDescription(this, "SiegeSocialProvince");
            Siren = new DataAccessFieldDescription(this, "Siren");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
            TitreId = new DataAccessFieldDescription(this, "TitreId");
            TypeAdresseCorrespondanceId = new DataAccessFieldDescription(this, "TypeAdresseCorrespondanceId");
            TypeComptabiliteClientId = new DataAccessFieldDescription(this, "TypeComptabiliteClientId");
            TypeCynebexNiveauId = new DataAccessFieldDescription(this, "TypeCynebexNiveauId");
            TypeDeclarationTVAId = new DataAccessFieldDescription(this, "TypeDeclarationTVAId");
            TypeDossierId = new DataAccessFieldDescription(this, "TypeDossierId");
            TypeEntreprise = new DataAccessFieldDescription(this, "TypeEntreprise");
            TypeFacturationClientId = new DataAccessFieldDescription(this, "TypeFacturationClientId");
            TypeFacturationElectroniqueClientId = new DataAccessFieldDescription(this, "TypeFacturationElectroniqueClientId");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.EtablissementAjouteInterneV3 et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoEtablissementAjouteInterneV3 : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Adresse;
        public readonly DataAccessFieldDescription AdresseCorrespondance;
        public readonly DataAccessFieldDescription AssocieAdresseCorrespondanceTiersId;
        public readonly DataAccessFieldDescription AssujettiTaxeApprentissag;
        public readonly DataAccessFieldDescription AssujettiTaxeFormation;
        public readonly DataAccessFieldDescription AssujettiTva;
        public readonly DataAccessFieldDescription BoitePostale;
        public readonly DataAccessFieldDescription BoitePostaleCorrespondance;
        public readonly DataAccessFieldDescription Cedex;
        public readonly DataAccessFieldDescription CedexCorrespondance;
        public readonly DataAccessFieldDescription CessationDate;
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription CodeCPFId;
        public readonly DataAccessFieldDescription CodeInseeCommune;
        public readonly DataAccessFieldDescription CodeInseeCommuneCorrespondance;
        public readonly DataAccessFieldDescription CodeNafId;
        public readonly DataAccessFieldDescription CodePostal;
        public readonly DataAccessFieldDescription CodePostalBureauDistrib;
        public readonly DataAccessFieldDescription CodePostalBureauDistribCorrespondance;
        public readonly DataAccessFieldDescription CodePostalCorrespondance;
        public readonly DataAccessFieldDescription Commune;
        public readonly DataAccessFieldDescription CommuneBureauDistrib;
        public readonly DataAccessFieldDescription CommuneBureauDistribCorrespondance;
        public readonly DataAccessFieldDescription CommuneCorrespondance;
        public readonly DataAccessFieldDescription Complement;
        public readonly DataAccessFieldDescription ComplementCorrespondance;
        public readonly DataAccessFieldDescription ComptesBancaire;
        public readonly DataAccessFieldDescription CoordonneesId;
        public readonly DataAccessFieldDescription CountryCorrespondanceId;
        public readonly DataAccessFieldDescription CountryId;
        public readonly DataAccessFieldDescription CreationDate;
        public readonly DataAccessFieldDescription Date;
        public readonly DataAccessFieldDescription Denomination;
        public readonly DataAccessFieldDescription DepartementCorrespondanceId;
        public readonly DataAccessFieldDescription DepartementId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Email;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription IdentiqueEntreprise;
        public readonly DataAccessFieldDescription LibelleActivite;
        public readonly DataAccessFieldDescription Nic;
        public readonly DataAccessFieldDescription NomCommercial;
        public readonly DataAccessFieldDescription PourcentageAssujettiTva;
        public readonly DataAccessFieldDescription Province;
        public readonly DataAccessFieldDescription ProvinceCorrespondance;
        public readonly DataAccessFieldDescription SiteWeb;
        public readonly DataAccessFieldDescription TelephoneFax;
        public readonly DataAccessFieldDescription TelephoneFixe;
        public readonly DataAccessFieldDescription TelephonePortable;
        public readonly DataAccessFieldDescription TypeAdresseCorrespondanceId;

        public CFGIPProcStoEtablissementAjouteInterneV3()
            : base("CFGIP", "EtablissementAjouteInterneV3")
        {
            Adresse = new DataAccessFieldDescription(this, "Adresse");
            AdresseCorrespondance = new DataAccessFieldDescription(this, "AdresseCorrespondance");
            AssocieAdresseCorrespondanceTiersId = new DataAccessFieldDescription(this, "AssocieAdresseCorrespondanceTiersId");
            AssujettiTaxeApprentissag = new DataAccessFieldDescription(this, "AssujettiTaxeApprentissag");
            AssujettiTaxeFormation = new DataAccessFieldDescription(this, "AssujettiTaxeFormation");
            AssujettiTva = new DataAccessFieldDescription(this, "AssujettiTva");
            BoitePostale = new DataAccessFieldDescription(this, "BoitePostale");
            BoitePostaleCorrespondance = new DataAccessFieldDescription(this, "BoitePostaleCorrespondance");
            Cedex = new DataAccessFieldDescription(this, "Cedex");
            CedexCorrespondance = new DataAccessFieldDescription(this, "CedexCorrespondance");
            CessationDate = new DataAccessFieldDescription(this, "CessationDate");
            Code = new DataAccessFieldDescription(this, "Code");
            CodeCPFId = new DataAccessFieldDescription(this, "CodeCPFId");
            CodeInseeCommune = new DataAccessFieldDescription(this, "CodeInseeCommune");
            CodeInseeCommuneCorrespondance = new DataAccessFieldDescription(this, "CodeInseeCommuneCorrespondance");
            CodeNafId = new DataAccessFieldDescription(this, "CodeNafId");
            CodePostal = new DataAccessFieldDescription(this, "CodePostal");
            CodePostalBureauDistrib = new DataAccessFieldDescription(this, "CodePostalBureauDistrib");
            CodePostalBureauDistribCorrespondance = new DataAccessFieldDescription(this, "CodePostalBureauDistribCorrespondance");
            CodePostalCorrespondance = new DataAccessFieldDescription(this, "CodePostalCorrespondance");
            Commune = new DataAccessFieldDescription(this, "Commune");
            CommuneBureauDistrib = new DataAccessFieldDescription(this, "CommuneBureauDistrib");
            CommuneBureauDistribCorrespondance = new DataAccessFieldDescription(this, "CommuneBureauDistribCorrespondance");
            CommuneCorrespondance = new DataAccessFieldDescription(this, "CommuneCorrespondance");
            Complement = new DataAccessFieldDescription(this, "Complement");
            ComplementCorrespondance = new DataAccessFieldDescription(this, "ComplementCorrespondance");
            ComptesBancaire = new DataAccessFieldDescription(this, "ComptesBancaire");
            CoordonneesId = new DataAccessFieldDescription(this, "CoordonneesId");
            CountryCorrespondanceId = new DataAccessFieldDescription(this, "CountryCorrespondanceId");
            CountryId = new DataAccessFieldDescription(this, "CountryId");
            CreationDate = new DataAccessFieldDescription(this, "CreationDate");
            Date = new DataAccessFieldDescription(this, "Date");
            Denomination = new DataAccessFieldDescription(this, "Denomination");
            DepartementCorrespondanceId = new DataAccessFieldDescription(this, "DepartementCorrespondanceId");
            DepartementId = new DataAccessFieldDescription(this, "DepartementId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Email = new DataAccessFieldDescription(this, "Email");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            Id = new DataAccessFieldDescription(this, "Id");
            IdentiqueEntreprise = new DataAccessFieldDescription(this, "IdentiqueEntreprise");
            LibelleActivite = new DataAccessFieldDescription(this, "LibelleActivite");
            Nic = new DataAccessFieldDescription(this, "Nic");
            NomCommercial = new DataAccessFieldDescription(this, "NomCommercial");
            PourcentageAssujettiTva = new DataAccessFieldDescription(this, "PourcentageAssujettiTva");
            Province = new DataAccessFieldDescription(this, "Province");
            ProvinceCorrespondance = new DataAccessFieldDescription(this, "ProvinceCorrespondance");
            SiteWeb = new DataAccessFieldDescription(this, "SiteWeb");
            TelephoneFax = new DataAccessFieldDescription(this, "TelephoneFax");
            TelephoneFixe = new DataAccessFieldDescription(this, "TelephoneFixe");
            TelephonePortable = new DataAccessFieldDescription(this, "TelephonePortable");
            TypeAdresseCorrespondanceId = new DataAccessFieldDescription(this, "TypeAdresseCorrespondanceId");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.EtablissementAjouteV2 et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoEtablissementAjouteV2 : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Date;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription EstSiegeSocial;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription IsPrincipal;

        public CFGIPProcStoEtablissementAjouteV2()
            : base("CFGIP", "EtablissementAjouteV2")
        {
            Date = new DataAccessFieldDescription(this, "Date");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            EstSiegeSocial = new DataAccessFieldDescription(this, "EstSiegeSocial");
            Id = new DataAccessFieldDescription(this, "Id");
            IsPrincipal = new DataAccessFieldDescription(this, "IsPrincipal");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.EtablissementModifieV4 et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoEtablissementModifieV4 : DataAccessTableDescriptionBase
    {
        public CFGIPProcStoEtablissementModifieV4()
            : base("CFGIP", "EtablissementModifieV4")
        {
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.EtablissementSupprime et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoEtablissementSupprime : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription ListeEtablissementId;

        public CFGIPProcStoEtablissementSupprime()
            : base("CFGIP", "EtablissementSupprime")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            ListeEtablissementId = new DataAccessFieldDescription(this, "ListeEtablissementId");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.MessageEcranAccueilActionLogAjoute et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoMessageEcranAccueilActionLogAjoute : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ActionId;
        public readonly DataAccessFieldDescription ApplicationId;
        public readonly DataAccessFieldDescription DateExecution;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription The;
        public readonly DataAccessFieldDescription UtilisateurId;

        public CFGIPProcStoMessageEcranAccueilActionLogAjoute()
            : base("CFGIP", "MessageEcranAccueilActionLogAjoute")
        {
            ActionId = new DataAccessFieldDescription(this, "ActionId");
            ApplicationId = new DataAccessFieldDescription(this, "ApplicationId");
            DateExecution = new DataAccessFieldDescription(this, "DateExecution");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            The = new DataAccessFieldDescription(this, "The");
            UtilisateurId = new DataAccessFieldDescription(this, "UtilisateurId");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.MessageEcranAccueilLogAjoute et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoMessageEcranAccueilLogAjoute : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ApplicationId;
        public readonly DataAccessFieldDescription DateReception;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription MessageId;
        public readonly DataAccessFieldDescription UtilisateurId;

        public CFGIPProcStoMessageEcranAccueilLogAjoute()
            : base("CFGIP", "MessageEcranAccueilLogAjoute")
        {
            ApplicationId = new DataAccessFieldDescription(this, "ApplicationId");
            DateReception = new DataAccessFieldDescription(this, "DateReception");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            MessageId = new DataAccessFieldDescription(this, "MessageId");
            UtilisateurId = new DataAccessFieldDescription(this, "UtilisateurId");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.MessageEcranAccueilLogPersistanceDomaineDateLectureModifie et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoMessageEcranAccueilLogPersistanceDomaineDateLectureModifie : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ApplicationId;
        public readonly DataAccessFieldDescription DateLecture;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription MessageId;

        public CFGIPProcStoMessageEcranAccueilLogPersistanceDomaineDateLectureModifie()
            : base("CFGIP", "MessageEcranAccueilLogPersistanceDomaineDateLectureModifie")
        {
            ApplicationId = new DataAccessFieldDescription(this, "ApplicationId");
            DateLecture = new DataAccessFieldDescription(this, "DateLecture");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            MessageId = new DataAccessFieldDescription(this, "MessageId");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.MessageEcranAccueilLogPersistanceDomaineDateSuppressionModifie et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoMessageEcranAccueilLogPersistanceDomaineDateSuppressionModifie : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ApplicationId;
        public readonly DataAccessFieldDescription DateSuppression;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription MessageId;

        public CFGIPProcStoMessageEcranAccueilLogPersistanceDomaineDateSuppressionModifie()
            : base("CFGIP", "MessageEcranAccueilLogPersistanceDomaineDateSuppressionModifie")
        {
            ApplicationId = new DataAccessFieldDescription(this, "ApplicationId");
            DateSuppression = new DataAccessFieldDescription(this, "DateSuppression");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            MessageId = new DataAccessFieldDescription(this, "MessageId");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.MessageEcranAccueilLogPersistanceUtilisateurDateLectureModifie et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoMessageEcranAccueilLogPersistanceUtilisateurDateLectureModifie : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ApplicationId;
        public readonly DataAccessFieldDescription DateLecture;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription MessageId;
        public readonly DataAccessFieldDescription UtilisateurId;

        public CFGIPProcStoMessageEcranAccueilLogPersistanceUtilisateurDateLectureModifie()
            : base("CFGIP", "MessageEcranAccueilLogPersistanceUtilisateurDateLectureModifie")
        {
            ApplicationId = new DataAccessFieldDescription(this, "ApplicationId");
            DateLecture = new DataAccessFieldDescription(this, "DateLecture");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            MessageId = new DataAccessFieldDescription(this, "MessageId");
            UtilisateurId = new DataAccessFieldDescription(this, "UtilisateurId");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.MessageEcranAccueilLogPersistanceUtilisateurDateSuppressionModifie et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoMessageEcranAccueilLogPersistanceUtilisateurDateSuppressionModifie : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ApplicationId;
        public readonly DataAccessFieldDescription DateSuppression;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription MessageId;
        public readonly DataAccessFieldDescription UtilisateurId;

        public CFGIPProcStoMessageEcranAccueilLogPersistanceUtilisateurDateSuppressionModifie()
            : base("CFGIP", "MessageEcranAccueilLogPersistanceUtilisateurDateSuppressionModifie")
        {
            ApplicationId = new DataAccessFieldDescription(this, "ApplicationId");
            DateSuppression = new DataAccessFieldDescription(this, "DateSuppression");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            MessageId = new DataAccessFieldDescription(this, "MessageId");
            UtilisateurId = new DataAccessFieldDescription(this, "UtilisateurId");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.ModeleMailAjouter et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoModeleMailAjouter : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Contenu;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EstHtml;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Label;
        public readonly DataAccessFieldDescription ParDefaut;
        public readonly DataAccessFieldDescription Titre;

        public CFGIPProcStoModeleMailAjouter()
            : base("CFGIP", "ModeleMailAjouter")
        {
            Contenu = new DataAccessFieldDescription(this, "Contenu");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EstHtml = new DataAccessFieldDescription(this, "EstHtml");
            Id = new DataAccessFieldDescription(this, "Id");
            Label = new DataAccessFieldDescription(this, "Label");
            ParDefaut = new DataAccessFieldDescription(this, "ParDefaut");
            Titre = new DataAccessFieldDescription(this, "Titre");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.ModeleMailModifer et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoModeleMailModifer : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Contenu;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EstHtml;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Label;
        public readonly DataAccessFieldDescription ParDefaut;
        public readonly DataAccessFieldDescription Titre;

        public CFGIPProcStoModeleMailModifer()
            : base("CFGIP", "ModeleMailModifer")
        {
            Contenu = new DataAccessFieldDescription(this, "Contenu");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EstHtml = new DataAccessFieldDescription(this, "EstHtml");
            Id = new DataAccessFieldDescription(this, "Id");
            Label = new DataAccessFieldDescription(this, "Label");
            ParDefaut = new DataAccessFieldDescription(this, "ParDefaut");
            Titre = new DataAccessFieldDescription(this, "Titre");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.ModeleMailSupprimer et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoModeleMailSupprimer : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Id;

        public CFGIPProcStoModeleMailSupprimer()
            : base("CFGIP", "ModeleMailSupprimer")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Id = new DataAccessFieldDescription(this, "Id");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.MouvementFactureAjoute et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoMouvementFactureAjoute : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription AppMMtF;
        public readonly DataAccessFieldDescription Avanc;
        public readonly DataAccessFieldDescription AvancContp;
        public readonly DataAccessFieldDescription Clien;
        public readonly DataAccessFieldDescription Conversion;
        public readonly DataAccessFieldDescription CptBq;
        public readonly DataAccessFieldDescription DateTraitCpta;
        public readonly DataAccessFieldDescription Devise;
        public readonly DataAccessFieldDescription DocEn;
        public readonly DataAccessFieldDescription DocenContp;
        public readonly DataAccessFieldDescription Dt;
        public readonly DataAccessFieldDescription DtEch;
        public readonly DataAccessFieldDescription DtHExport;
        public readonly DataAccessFieldDescription IdMvt1;
        public readonly DataAccessFieldDescription IdMvt2;
        public readonly DataAccessFieldDescription Mt;
        public readonly DataAccessFieldDescription MtEu;
        public readonly DataAccessFieldDescription MtMn;
        public readonly DataAccessFieldDescription NatMvtFa;
        public readonly DataAccessFieldDescription NrEch;
        public readonly DataAccessFieldDescription Reglt;
        public readonly DataAccessFieldDescription Socie;
        public readonly DataAccessFieldDescription Supprime;
        public readonly DataAccessFieldDescription TypDoc;
        public readonly DataAccessFieldDescription TypDocContp;

        public CFGIPProcStoMouvementFactureAjoute()
            : base("CFGIP", "MouvementFactureAjoute")
        {
            AppMMtF = new DataAccessFieldDescription(this, "AppMMtF");
            Avanc = new DataAccessFieldDescription(this, "Avanc");
            AvancContp = new DataAccessFieldDescription(this, "AvancContp");
            Clien = new DataAccessFieldDescription(this, "Clien");
            Conversion = new DataAccessFieldDescription(this, "Conversion");
            CptBq = new DataAccessFieldDescription(this, "CptBq");
            DateTraitCpta = new DataAccessFieldDescription(this, "DateTraitCpta");
            Devise = new DataAccessFieldDescription(this, "Devise");
            DocEn = new DataAccessFieldDescription(this, "DocEn");
            DocenContp = new DataAccessFieldDescription(this, "DocenContp");
            Dt = new DataAccessFieldDescription(this, "Dt");
            DtEch = new DataAccessFieldDescription(this, "DtEch");
            DtHExport = new DataAccessFieldDescription(this, "DtHExport");
            IdMvt1 = new DataAccessFieldDescription(this, "IdMvt1");
            IdMvt2 = new DataAccessFieldDescription(this, "IdMvt2");
            Mt = new DataAccessFieldDescription(this, "Mt");
            MtEu = new DataAccessFieldDescription(this, "MtEu");
            MtMn = new DataAccessFieldDescription(this, "MtMn");
            NatMvtFa = new DataAccessFieldDescription(this, "NatMvtFa");
            NrEch = new DataAccessFieldDescription(this, "NrEch");
            Reglt = new DataAccessFieldDescription(this, "Reglt");
            Socie = new DataAccessFieldDescription(this, "Socie");
            Supprime = new DataAccessFieldDescription(this, "Supprime");
            TypDoc = new DataAccessFieldDescription(this, "TypDoc");
            TypDocContp = new DataAccessFieldDescription(this, "TypDocContp");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.MouvementFactureModifie et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoMouvementFactureModifie : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription AppMMtF;
        public readonly DataAccessFieldDescription Avanc;
        public readonly DataAccessFieldDescription AvancContp;
        public readonly DataAccessFieldDescription Clien;
        public readonly DataAccessFieldDescription Conversion;
        public readonly DataAccessFieldDescription CptBq;
        public readonly DataAccessFieldDescription DateTraitCpta;
        public readonly DataAccessFieldDescription Devise;
        public readonly DataAccessFieldDescription DocEn;
        public readonly DataAccessFieldDescription DocenContp;
        public readonly DataAccessFieldDescription Dt;
        public readonly DataAccessFieldDescription DtEch;
        public readonly DataAccessFieldDescription DtHExport;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription IdMvt1;
        public readonly DataAccessFieldDescription IdMvt2;
        public readonly DataAccessFieldDescription Mt;
        public readonly DataAccessFieldDescription MtEu;
        public readonly DataAccessFieldDescription MtMn;
        public readonly DataAccessFieldDescription NatMvtFa;
        public readonly DataAccessFieldDescription NrEch;
        public readonly DataAccessFieldDescription Reglt;
        public readonly DataAccessFieldDescription Socie;
        public readonly DataAccessFieldDescription Supprime;
        public readonly DataAccessFieldDescription TypDoc;
        public readonly DataAccessFieldDescription TypDocContp;

        public CFGIPProcStoMouvementFactureModifie()
            : base("CFGIP", "MouvementFactureModifie")
        {
            AppMMtF = new DataAccessFieldDescription(this, "AppMMtF");
            Avanc = new DataAccessFieldDescription(this, "Avanc");
            AvancContp = new DataAccessFieldDescription(this, "AvancContp");
            Clien = new DataAccessFieldDescription(this, "Clien");
            Conversion = new DataAccessFieldDescription(this, "Conversion");
            CptBq = new DataAccessFieldDescription(this, "CptBq");
            DateTraitCpta = new DataAccessFieldDescription(this, "DateTraitCpta");
            Devise = new DataAccessFieldDescription(this, "Devise");
            DocEn = new DataAccessFieldDescription(this, "DocEn");
            DocenContp = new DataAccessFieldDescription(this, "DocenContp");
            Dt = new DataAccessFieldDescription(this, "Dt");
            DtEch = new DataAccessFieldDescription(this, "DtEch");
            DtHExport = new DataAccessFieldDescription(this, "DtHExport");
            Id = new DataAccessFieldDescription(this, "Id");
            IdMvt1 = new DataAccessFieldDescription(this, "IdMvt1");
            IdMvt2 = new DataAccessFieldDescription(this, "IdMvt2");
            Mt = new DataAccessFieldDescription(this, "Mt");
            MtEu = new DataAccessFieldDescription(this, "MtEu");
            MtMn = new DataAccessFieldDescription(this, "MtMn");
            NatMvtFa = new DataAccessFieldDescription(this, "NatMvtFa");
            NrEch = new DataAccessFieldDescription(this, "NrEch");
            Reglt = new DataAccessFieldDescription(this, "Reglt");
            Socie = new DataAccessFieldDescription(this, "Socie");
            Supprime = new DataAccessFieldDescription(this, "Supprime");
            TypDoc = new DataAccessFieldDescription(this, "TypDoc");
            TypDocContp = new DataAccessFieldDescription(this, "TypDocContp");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.MouvementFactureSupprimer et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoMouvementFactureSupprimer : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Id;

        public CFGIPProcStoMouvementFactureSupprimer()
            : base("CFGIP", "MouvementFactureSupprimer")
        {
            Id = new DataAccessFieldDescription(this, "Id");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.ParametrageInternetModifie et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoParametrageInternetModifie : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DelaiEnvoiNotification;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription ParametrageGeneralEnvoiMailId;
        public readonly DataAccessFieldDescription ParametrageNotificationEnvoiMailId;

        public CFGIPProcStoParametrageInternetModifie()
            : base("CFGIP", "ParametrageInternetModifie")
        {
            DelaiEnvoiNotification = new DataAccessFieldDescription(this, "DelaiEnvoiNotification");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            ParametrageGeneralEnvoiMailId = new DataAccessFieldDescription(this, "ParametrageGeneralEnvoiMailId");
            ParametrageNotificationEnvoiMailId = new DataAccessFieldDescription(this, "ParametrageNotificationEnvoiMailId");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.PersonnePhysiqueAjouteV2 et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoPersonnePhysiqueAjouteV2 : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ADate;
        public readonly DataAccessFieldDescription Adresse;
        public readonly DataAccessFieldDescription BoitePostale;
        public readonly DataAccessFieldDescription Cedex;
        public readonly DataAccessFieldDescription CleControleNir;
        public readonly DataAccessFieldDescription CodeInseeCommune;
        public readonly DataAccessFieldDescription CodeInseeCommuneNaissance;
        public readonly DataAccessFieldDescription CodePostal;
        public readonly DataAccessFieldDescription CodePostalBureauDistrib;
        public readonly DataAccessFieldDescription Commune;
        public readonly DataAccessFieldDescription CommuneBureauDistrib;
        public readonly DataAccessFieldDescription CommuneNaissance;
        public readonly DataAccessFieldDescription Complement;
        public readonly DataAccessFieldDescription CountryId;
        public readonly DataAccessFieldDescription DateDebutActivite;
        public readonly DataAccessFieldDescription DateDeces;
        public readonly DataAccessFieldDescription DateNaissance;
        public readonly DataAccessFieldDescription DepartementId;
        public readonly DataAccessFieldDescription DepartementNaissance;
        public readonly DataAccessFieldDescription DepartementNaissanceId;
        public readonly DataAccessFieldDescription DerniereDescriptionADate;
        public readonly DataAccessFieldDescription DerniereDescriptionPersonnePhysiqueId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EstTenuSurIsapaye;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Nir;
        public readonly DataAccessFieldDescription NomNaissance;
        public readonly DataAccessFieldDescription NomUsage;
        public readonly DataAccessFieldDescription NumeroFiscal;
        public readonly DataAccessFieldDescription PaysNaissanceId;
        public readonly DataAccessFieldDescription PaysNationaliteId;
        public readonly DataAccessFieldDescription Photo;
        public readonly DataAccessFieldDescription Prenom;
        public readonly DataAccessFieldDescription Province;
        public readonly DataAccessFieldDescription RegimeMatrimonialId;
        public readonly DataAccessFieldDescription Sexe;
        public readonly DataAccessFieldDescription SituationFamiliale;
        public readonly DataAccessFieldDescription StatutConjointId;
        public readonly DataAccessFieldDescription TiersId;
        public readonly DataAccessFieldDescription TitreId;

        public CFGIPProcStoPersonnePhysiqueAjouteV2()
            : base("CFGIP", "PersonnePhysiqueAjouteV2")
        {
            ADate = new DataAccessFieldDescription(this, "ADate");
            Adresse = new DataAccessFieldDescription(this, "Adresse");
            BoitePostale = new DataAccessFieldDescription(this, "BoitePostale");
            Cedex = new DataAccessFieldDescription(this, "Cedex");
            CleControleNir = new DataAccessFieldDescription(this, "CleControleNir");
            CodeInseeCommune = new DataAccessFieldDescription(this, "CodeInseeCommune");
            CodeInseeCommuneNaissance = new DataAccessFieldDescription(this, "CodeInseeCommuneNaissance");
            CodePostal = new DataAccessFieldDescription(this, "CodePostal");
            CodePostalBureauDistrib = new DataAccessFieldDescription(this, "CodePostalBureauDistrib");
            Commune = new DataAccessFieldDescription(this, "Commune");
            CommuneBureauDistrib = new DataAccessFieldDescription(this, "CommuneBureauDistrib");
            CommuneNaissance = new DataAccessFieldDescription(this, "CommuneNaissance");
            Complement = new DataAccessFieldDescription(this, "Complement");
            CountryId = new DataAccessFieldDescription(this, "CountryId");
            DateDebutActivite = new DataAccessFieldDescription(this, "DateDebutActivite");
            DateDeces = new DataAccessFieldDescription(this, "DateDeces");
            DateNaissance = new DataAccessFieldDescription(this, "DateNaissance");
            DepartementId = new DataAccessFieldDescription(this, "DepartementId");
            DepartementNaissance = new DataAccessFieldDescription(this, "DepartementNaissance");
            DepartementNaissanceId = new DataAccessFieldDescription(this, "DepartementNaissanceId");
            DerniereDescriptionADate = new DataAccessFieldDescription(this, "DerniereDescriptionADate");
            DerniereDescriptionPersonnePhysiqueId = new DataAccessFieldDescription(this, "DerniereDescriptionPersonnePhysiqueId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EstTenuSurIsapaye = new DataAccessFieldDescription(this, "EstTenuSurIsapaye");
            Id = new DataAccessFieldDescription(this, "Id");
            Nir = new DataAccessFieldDescription(this, "Nir");
            NomNaissance = new DataAccessFieldDescription(this, "NomNaissance");
            NomUsage = new DataAccessFieldDescription(this, "NomUsage");
            NumeroFiscal = new DataAccessFieldDescription(this, "NumeroFiscal");
            PaysNaissanceId = new DataAccessFieldDescription(this, "PaysNaissanceId");
            PaysNationaliteId = new DataAccessFieldDescription(this, "PaysNationaliteId");
            Photo = new DataAccessFieldDescription(this, "Photo");
            Prenom = new DataAccessFieldDescription(this, "Prenom");
            Province = new DataAccessFieldDescription(this, "Province");
            RegimeMatrimonialId = new DataAccessFieldDescription(this, "RegimeMatrimonialId");
            Sexe = new DataAccessFieldDescription(this, "Sexe");
            SituationFamiliale = new DataAccessFieldDescription(this, "SituationFamiliale");
            StatutConjointId = new DataAccessFieldDescription(this, "StatutConjointId");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
            TitreId = new DataAccessFieldDescription(this, "TitreId");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.PersonnePhysiqueModifieV2 et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoPersonnePhysiqueModifieV2 : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ADate;
        public readonly DataAccessFieldDescription Adresse;
        public readonly DataAccessFieldDescription BoitePostale;
        public readonly DataAccessFieldDescription Cedex;
        public readonly DataAccessFieldDescription CleControleNir;
        public readonly DataAccessFieldDescription CodeInseeCommune;
        public readonly DataAccessFieldDescription CodeInseeCommuneNaissance;
        public readonly DataAccessFieldDescription CodePostal;
        public readonly DataAccessFieldDescription CodePostalBureauDistrib;
        public readonly DataAccessFieldDescription Commune;
        public readonly DataAccessFieldDescription CommuneBureauDistrib;
        public readonly DataAccessFieldDescription CommuneNaissance;
        public readonly DataAccessFieldDescription Complement;
        public readonly DataAccessFieldDescription CountryId;
        public readonly DataAccessFieldDescription DateDebutActivite;
        public readonly DataAccessFieldDescription DateDeces;
        public readonly DataAccessFieldDescription DateNaissance;
        public readonly DataAccessFieldDescription DepartementId;
        public readonly DataAccessFieldDescription DepartementNaissance;
        public readonly DataAccessFieldDescription DepartementNaissanceId;
        public readonly DataAccessFieldDescription DerniereDescriptionADate;
        public readonly DataAccessFieldDescription DerniereDescriptionPersonnePhysiqueId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Email;
        public readonly DataAccessFieldDescription EstAdresseNulle;
        public readonly DataAccessFieldDescription EstDescriptionPersonneNulle;
        public readonly DataAccessFieldDescription EstTenuSurIsapaye;
        public readonly DataAccessFieldDescription Nir;
        public readonly DataAccessFieldDescription NomNaissance;
        public readonly DataAccessFieldDescription NomUsage;
        public readonly DataAccessFieldDescription NumeroFiscal;
        public readonly DataAccessFieldDescription PaysNaissanceId;
        public readonly DataAccessFieldDescription PaysNationaliteId;
        public readonly DataAccessFieldDescription Photo;
        public readonly DataAccessFieldDescription Prenom;
        public readonly DataAccessFieldDescription Province;
        public readonly DataAccessFieldDescription RegimeMatrimonialId;
        public readonly DataAccessFieldDescription Sexe;
        public readonly DataAccessFieldDescription SituationFamiliale;
        public readonly DataAccessFieldDescription StatutConjointId;
        public readonly DataAccessFieldDescription TelephoneFixe;
        public readonly DataAccessFieldDescription TelephonePortable;
        public readonly DataAccessFieldDescription TiersId;
        public readonly DataAccessFieldDescription TitreId;

        public CFGIPProcStoPersonnePhysiqueModifieV2()
            : base("CFGIP", "PersonnePhysiqueModifieV2")
        {
            ADate = new DataAccessFieldDescription(this, "ADate");
            Adresse = new DataAccessFieldDescription(this, "Adresse");
            BoitePostale = new DataAccessFieldDescription(this, "BoitePostale");
            Cedex = new DataAccessFieldDescription(this, "Cedex");
            CleControleNir = new DataAccessFieldDescription(this, "CleControleNir");
            CodeInseeCommune = new DataAccessFieldDescription(this, "CodeInseeCommune");
            CodeInseeCommuneNaissance = new DataAccessFieldDescription(this, "CodeInseeCommuneNaissance");
            CodePostal = new DataAccessFieldDescription(this, "CodePostal");
            CodePostalBureauDistrib = new DataAccessFieldDescription(this, "CodePostalBureauDistrib");
            Commune = new DataAccessFieldDescription(this, "Commune");
            CommuneBureauDistrib = new DataAccessFieldDescription(this, "CommuneBureauDistrib");
            CommuneNaissance = new DataAccessFieldDescription(this, "CommuneNaissance");
            Complement = new DataAccessFieldDescription(this, "Complement");
            CountryId = new DataAccessFieldDescription(this, "CountryId");
            DateDebutActivite = new DataAccessFieldDescription(this, "DateDebutActivite");
            DateDeces = new DataAccessFieldDescription(this, "DateDeces");
            DateNaissance = new DataAccessFieldDescription(this, "DateNaissance");
            DepartementId = new DataAccessFieldDescription(this, "DepartementId");
            DepartementNaissance = new DataAccessFieldDescription(this, "DepartementNaissance");
            DepartementNaissanceId = new DataAccessFieldDescription(this, "DepartementNaissanceId");
            DerniereDescriptionADate = new DataAccessFieldDescription(this, "DerniereDescriptionADate");
            DerniereDescriptionPersonnePhysiqueId = new DataAccessFieldDescription(this, "DerniereDescriptionPersonnePhysiqueId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Email = new DataAccessFieldDescription(this, "Email");
            EstAdresseNulle = new DataAccessFieldDescription(this, "EstAdresseNulle");
            EstDescriptionPersonneNulle = new DataAccessFieldDescription(this, "EstDescriptionPersonneNulle");
            EstTenuSurIsapaye = new DataAccessFieldDescription(this, "EstTenuSurIsapaye");
            Nir = new DataAccessFieldDescription(this, "Nir");
            NomNaissance = new DataAccessFieldDescription(this, "NomNaissance");
            NomUsage = new DataAccessFieldDescription(this, "NomUsage");
            NumeroFiscal = new DataAccessFieldDescription(this, "NumeroFiscal");
            PaysNaissanceId = new DataAccessFieldDescription(this, "PaysNaissanceId");
            PaysNationaliteId = new DataAccessFieldDescription(this, "PaysNationaliteId");
            Photo = new DataAccessFieldDescription(this, "Photo");
            Prenom = new DataAccessFieldDescription(this, "Prenom");
            Province = new DataAccessFieldDescription(this, "Province");
            RegimeMatrimonialId = new DataAccessFieldDescription(this, "RegimeMatrimonialId");
            Sexe = new DataAccessFieldDescription(this, "Sexe");
            SituationFamiliale = new DataAccessFieldDescription(this, "SituationFamiliale");
            StatutConjointId = new DataAccessFieldDescription(this, "StatutConjointId");
            TelephoneFixe = new DataAccessFieldDescription(this, "TelephoneFixe");
            TelephonePortable = new DataAccessFieldDescription(this, "TelephonePortable");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
            TitreId = new DataAccessFieldDescription(this, "TitreId");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.RepartitionEtablissementModifierNonDate et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoRepartitionEtablissementModifierNonDate : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription EstSiegeSocial;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription IsPrincipal;

        public CFGIPProcStoRepartitionEtablissementModifierNonDate()
            : base("CFGIP", "RepartitionEtablissementModifierNonDate")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            EstSiegeSocial = new DataAccessFieldDescription(this, "EstSiegeSocial");
            Id = new DataAccessFieldDescription(this, "Id");
            IsPrincipal = new DataAccessFieldDescription(this, "IsPrincipal");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.TransformeEntrepriseEnPersonnePhysiqueV2 et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoTransformeEntrepriseEnPersonnePhysiqueV2 : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ADate;
        public readonly DataAccessFieldDescription AssujetissementDateDebut;
        public readonly DataAccessFieldDescription AssujetissementDateFin;
        public readonly DataAccessFieldDescription AutreIdentifiant;
        public readonly DataAccessFieldDescription CategorieJuridiqueCodeInsee;
        public readonly DataAccessFieldDescription CategorieRevenuId;
        public readonly DataAccessFieldDescription CategorieServiceId;
        public readonly DataAccessFieldDescription CessationDate;
        public readonly DataAccessFieldDescription Cle;
        public readonly DataAccessFieldDescription CleControleNir;
        public readonly DataAccessFieldDescription CodeActiviteId;
        public readonly DataAccessFieldDescription CodeCDI;
        public readonly DataAccessFieldDescription CodeCpfId;
        public readonly DataAccessFieldDescription CodeInseeCommuneNaissance;
        public readonly DataAccessFieldDescription CodeNafId;
        public readonly DataAccessFieldDescription CodeServiceImpots;
        public readonly DataAccessFieldDescription CommuneNaissance;
        public readonly DataAccessFieldDescription ComptabiliteTenueId;
        public readonly DataAccessFieldDescription CoordonneesId;
        public readonly DataAccessFieldDescription CorrespondanceAdresse;
        public readonly DataAccessFieldDescription CorrespondanceBoitePostale;
        public readonly DataAccessFieldDescription CorrespondanceCedex;
        public readonly DataAccessFieldDescription CorrespondanceCodeInseeCommune;
        public readonly DataAccessFieldDescription CorrespondanceCodePostal;
        public readonly DataAccessFieldDescription CorrespondanceCodePostalBureauDistrib;
        public readonly DataAccessFieldDescription CorrespondanceCommune;
        public readonly DataAccessFieldDescription CorrespondanceCommuneBureauDistrib;
        public readonly DataAccessFieldDescription CorrespondanceComplement;
        public readonly DataAccessFieldDescription CorrespondanceCountryId;
        public readonly DataAccessFieldDescription CorrespondanceDepartementId;
        public readonly DataAccessFieldDescription CorrespondanceId;
        public readonly DataAccessFieldDescription CorrespondanceProvince;
        public readonly DataAccessFieldDescription CreationDate;
        public readonly DataAccessFieldDescription DateCession;
        public readonly DataAccessFieldDescription DateDebutActivite;
        public readonly DataAccessFieldDescription DateDeces;
        public readonly DataAccessFieldDescription DateEntreeGroupe;
        public readonly DataAccessFieldDescription DateFinActivite;
        public readonly DataAccessFieldDescription DateInscriptionRcs;
        public readonly DataAccessFieldDescription DateInscriptionRm;
        public readonly DataAccessFieldDescription DateLiquidation;
        public readonly DataAccessFieldDescription DateNaissance;
        public readonly DataAccessFieldDescription DateOuvertureProcedure;
        public readonly DataAccessFieldDescription DatePassageReel;
        public readonly DataAccessFieldDescription DateSortieGroupe;
        public readonly DataAccessFieldDescription Denomination;
        public readonly DataAccessFieldDescription DepartementNaissance;
        public readonly DataAccessFieldDescription DepartementNaissanceId;
        public readonly DataAccessFieldDescription DerniereDescriptionADate;
        public readonly DataAccessFieldDescription DerniereDescriptionEntrepriseId;
        public readonly DataAccessFieldDescription DerniereDescriptionPersonnePhysiqueId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription DureeVie;
        public readonly DataAccessFieldDescription Email;
        public readonly DataAccessFieldDescription EstApplicationProrataDeductionTVA;
        public readonly DataAccessFieldDescription EstBlocageAccesDossier;
        public readonly DataAccessFieldDescription EstDossierDeTest;
        public readonly DataAccessFieldDescription EstDossierEnRepriseBalance;
        public readonly DataAccessFieldDescription EstEntrepriseRelevantDGE;
        public readonly DataAccessFieldDescription EstIntegrationFiscaleActive;
        public readonly DataAccessFieldDescription EstPartsSocialesDemembrees;
        public readonly DataAccessFieldDescription EstSoumisIS;
        public readonly DataAccessFieldDescription EstTenuSurIsapaye;
        public readonly DataAccessFieldDescription EstTenuSurTortalia;
        public readonly DataAccessFieldDescription EstTransferablePosteServeur;
        public readonly DataAccessFieldDescription ExigibiliteDateDebut;
        public readonly DataAccessFieldDescription ExigibiliteDateFin;
        public readonly DataAccessFieldDescription ExigibiliteTVAId;
        public readonly DataAccessFieldDescription Ics;
        public readonly DataAccessFieldDescription InformationAssujetissementId;
        public readonly DataAccessFieldDescription JourLimiteDepot;
        public readonly DataAccessFieldDescription LibelleActivite;
        public readonly DataAccessFieldDescription LibelleDossierTortalia;
        public readonly DataAccessFieldDescription LieuInscriptionRCS;
        public readonly DataAccessFieldDescription LieuInscriptionRM;
        public readonly DataAccessFieldDescription MettreAJourModulesCollaboratif;
        public readonly DataAccessFieldDescription ModeTenueComptabiliteId;
        public readonly DataAccessFieldDescription ModulesCollaboratif;
        public readonly DataAccessFieldDescription MotDePasse;
        public readonly DataAccessFieldDescription MotifCreation;
        public readonly DataAccessFieldDescription NatureProcedureId;
        public readonly DataAccessFieldDescription Nir;
        public readonly DataAccessFieldDescription Nom;
        public readonly DataAccessFieldDescription NomCommercial;
        public readonly DataAccessFieldDescription NomNaissance;
        public readonly DataAccessFieldDescription NomUsage;
        public readonly DataAccessFieldDescription NrFiscal;
        public readonly DataAccessFieldDescription NrNationalEmetteur;
        public readonly DataAccessFieldDescription NrRcs;
        public readonly DataAccessFieldDescription NrRm;
        public readonly DataAccessFieldDescription NrTvaIntracommunautaire;
        public readonly DataAccessFieldDescription NumeroDeDossier;
        public readonly DataAccessFieldDescription NumeroIdentification;
        public readonly DataAccessFieldDescription OptionAssujetissementId;
        public readonly DataAccessFieldDescription OptionExigibiliteId;
        public readonly DataAccessFieldDescription OptionPeriodiciteId;
        public readonly DataAccessFieldDescription OptionRegimeDeclarationTVA;
        public readonly DataAccessFieldDescription OptionRegimeFiscalId;
        public readonly DataAccessFieldDescription PaysNaissanceId;
        public readonly DataAccessFieldDescription PaysNationaliteId;
        public readonly DataAccessFieldDescription PerimetreIntegrationFiscaleId;
        public readonly DataAccessFieldDescription PeriodiciteDateDebut;
        public readonly DataAccessFieldDescription PeriodiciteDateFin;
        public readonly DataAccessFieldDescription PeriodiciteTVAId;
        public readonly DataAccessFieldDescription Prenom;
        public readonly DataAccessFieldDescription QualificationRelevesBancaires;
        public readonly DataAccessFieldDescription RealisationDeclarationTVAId;
        public readonly DataAccessFieldDescription RegimeDeclarationTVADateDebut;
        public readonly DataAccessFieldDescription RegimeDeclarationTVADateFin;
        public readonly DataAccessFieldDescription RegimeDeclarationTVAId;
        public readonly DataAccessFieldDescription RegimeFiscalId;
        public readonly DataAccessFieldDescription RegimeFiscalTVACode;
        public readonly DataAccessFieldDescription RegimeMatrimonialId;
        public readonly DataAccessFieldDescription RelevesBancairesClientAutonome;
        public readonly DataAccessFieldDescription RelevesCaisse;
        public readonly DataAccessFieldDescription SIE;
        public readonly DataAccessFieldDescription Sexe;
        public readonly DataAccessFieldDescription SiegeSocialAdresse;
        public readonly DataAccessFieldDescription SiegeSocialBoitePostale;
        public readonly DataAccessFieldDescription SiegeSocialCedex;
        public readonly DataAccessFieldDescription SiegeSocialCodeInseeCommune;
        public readonly DataAccessFieldDescription SiegeSocialCodePostal;
        public readonly DataAccessFieldDescription SiegeSocialCodePostalBureauDistrib;
        public readonly DataAccessFieldDescription SiegeSocialCommune;
        public readonly DataAccessFieldDescription SiegeSocialCommuneBureauDistrib;
        public readonly DataAccessFieldDescription SiegeSocialComplement;
        public readonly DataAccessFieldDescription SiegeSocialCountryId;
        public readonly DataAccessFieldDescription SiegeSocialDepartementId;
        public readonly DataAccessFieldDescription SiegeSocialId;
        public readonly DataAccessFieldDescription SiegeSocialProvince;
        public readonly DataAccessFieldDescription Siren;
        public readonly DataAccessFieldDescription SituationFamiliale;
        public readonly DataAccessFieldDescription StatutConjointId;
        public readonly DataAccessFieldDescription TelephoneFax;
        public readonly DataAccessFieldDescription TelephoneFixe;
        public readonly DataAccessFieldDescription TelephonePortable;
        public readonly DataAccessFieldDescription TiersId;
        public readonly DataAccessFieldDescription TitreId;
        public readonly DataAccessFieldDescription TypeComptabiliteClientId;
        public readonly DataAccessFieldDescription TypeCynebexNiveauId;
        public readonly DataAccessFieldDescription TypeDeclarationTVAId;
        public readonly DataAccessFieldDescription TypeDossierId;
        public readonly DataAccessFieldDescription TypeEntreprise;
        public readonly DataAccessFieldDescription TypeIdentifiant;

        public CFGIPProcStoTransformeEntrepriseEnPersonnePhysiqueV2()
            : base("CFGIP", "TransformeEntrepriseEnPersonnePhysiqueV2")
        {
            ADate = new DataAccessFieldDescription(this, "ADate");
            AssujetissementDateDebut = new DataAccessFieldDescription(this, "AssujetissementDateDebut");
            AssujetissementDateFin = new DataAccessFieldDescription(this, "AssujetissementDateFin");
            AutreIdentifiant = new DataAccessFieldDescription(this, "AutreIdentifiant");
            CategorieJuridiqueCodeInsee = new DataAccessFieldDescription(this, "CategorieJuridiqueCodeInsee");
            CategorieRevenuId = new DataAccessFieldDescription(this, "CategorieRevenuId");
            CategorieServiceId = new DataAccessFieldDescription(this, "CategorieServiceId");
            CessationDate = new DataAccessFieldDescription(this, "CessationDate");
            Cle = new DataAccessFieldDescription(this, "Cle");
            CleControleNir = new DataAccessFieldDescription(this, "CleControleNir");
            CodeActiviteId = new DataAccessFieldDescription(this, "CodeActiviteId");
            CodeCDI = new DataAccessFieldDescription(this, "CodeCDI");
            CodeCpfId = new DataAccessFieldDescription(this, "CodeCpfId");
            CodeInseeCommuneNaissance = new DataAccessFieldDescription(this, "CodeInseeCommuneNaissance");
            CodeNafId = new DataAccessFieldDescription(this, "CodeNafId");
            CodeServiceImpots = new DataAccessFieldDescription(this, "CodeServiceImpots");
            CommuneNaissance = new DataAccessFieldDescription(this, "CommuneNaissance");
            ComptabiliteTenueId = new DataAccessFieldDescription(this, "ComptabiliteTenueId");
            CoordonneesId = new DataAccessFieldDescription(this, "CoordonneesId");
            CorrespondanceAdresse = new DataAccessFieldDescription(this, "CorrespondanceAdresse");
            CorrespondanceBoitePostale = new DataAccessFieldDescription(this, "CorrespondanceBoitePostale");
            CorrespondanceCedex = new DataAccessFieldDescription(this, "CorrespondanceCedex");
            CorrespondanceCodeInseeCommune = new DataAccessFieldDescription(this, "CorrespondanceCodeInseeCommune");
            CorrespondanceCodePostal = new DataAccessFieldDescription(this, "CorrespondanceCodePostal");
            CorrespondanceCodePostalBureauDistrib = new DataAccessFieldDescription(this, "CorrespondanceCodePostalBureauDistrib");
            CorrespondanceCommune = new DataAccessFieldDescription(this, "CorrespondanceCommune");
            CorrespondanceCommuneBureauDistrib = new DataAccessFieldDescription(this, "CorrespondanceCommuneBureauDistrib");
            CorrespondanceComplement = new DataAccessFieldDescription(this, "CorrespondanceComplement");
            CorrespondanceCountryId = new DataAccessFieldDescription(this, "CorrespondanceCountryId");
            CorrespondanceDepartementId = new DataAccessFieldDescription(this, "CorrespondanceDepartementId");
            CorrespondanceId = new DataAccessFieldDescription(this, "CorrespondanceId");
            CorrespondanceProvince = new DataAccessFieldDescription(this, "CorrespondanceProvince");
            CreationDate = new DataAccessFieldDescription(this, "CreationDate");
            DateCession = new DataAccessFieldDescription(this, "DateCession");
            DateDebutActivite = new DataAccessFieldDescription(this, "DateDebutActivite");
            DateDeces = new DataAccessFieldDescription(this, "DateDeces");
            DateEntreeGroupe = new DataAccessFieldDescription(this, "DateEntreeGroupe");
            DateFinActivite = new DataAccessFieldDescription(this, "DateFinActivite");
            DateInscriptionRcs = new DataAccessFieldDescription(this, "DateInscriptionRcs");
            DateInscriptionRm = new DataAccessFieldDescription(this, "DateInscriptionRm");
            DateLiquidation = new DataAccessFieldDescription(this, "DateLiquidation");
            DateNaissance = new DataAccessFieldDescription(this, "DateNaissance");
            DateOuvertureProcedure = new DataAccessFieldDescription(this, "DateOuvertureProcedure");
            DatePassageReel = new DataAccessFieldDescription(this, "DatePassageReel");
            DateSortieGroupe = new DataAccessFieldDescription(this, "DateSortieGroupe");
            Denomination = new DataAccessFieldDescription(this, "Denomination");
            DepartementNaissance = new DataAccessFieldDescription(this, "DepartementNaissance");
            DepartementNaissanceId = new DataAccessFieldDescription(this, "DepartementNaissanceId");
            DerniereDescriptionADate = new DataAccessFieldDescription(this, "DerniereDescriptionADate");
            DerniereDescriptionEntrepriseId = new DataAccessFieldDescription(this, "DerniereDescriptionEntrepriseId");
            DerniereDescriptionPersonnePhysiqueId = new DataAccessFieldDescription(this, "DerniereDescriptionPersonnePhysiqueId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            DureeVie = new DataAccessFieldDescription(this, "DureeVie");
            Email = new DataAccessFieldDescription(this, "Email");
            EstApplicationProrataDeductionTVA = new DataAccessFieldDescription(this, "EstApplicationProrataDeductionTVA");
            EstBlocageAccesDossier = new DataAccessFieldDescription(this, "EstBlocageAccesDossier");
            EstDossierDeTest = new DataAccessFieldDescription(this, "EstDossierDeTest");
            EstDossierEnRepriseBalance = new DataAccessFieldDescription(this, "EstDossierEnRepriseBalance");
            EstEntrepriseRelevantDGE = new DataAccessFieldDescription(this, "EstEntrepriseRelevantDGE");
            EstIntegrationFiscaleActive = new DataAccessFieldDescription(this, "EstIntegrationFiscaleActive");
            EstPartsSocialesDemembrees = new DataAccessFieldDescription(this, "EstPartsSocialesDemembrees");
            EstSoumisIS = new DataAccessFieldDescription(this, "EstSoumisIS");
            EstTenuSurIsapaye = new DataAccessFieldDescription(this, "EstTenuSurIsapaye");
            EstTenuSurTortalia = new DataAccessFieldDescription(this, "EstTenuSurTortalia");
            EstTransferablePosteServeur = new DataAccessFieldDescription(this, "EstTransferablePosteServeur");
            ExigibiliteDateDebut = new DataAccessFieldDescription(this, "ExigibiliteDateDebut");
            ExigibiliteDateFin = new DataAccessFieldDescription(this, "ExigibiliteDateFin");
            ExigibiliteTVAId = new DataAccessFieldDescription(this, "ExigibiliteTVAId");
            Ics = new DataAccessFieldDescription(this, "Ics");
            InformationAssujetissementId = new DataAccessFieldDescription(this, "InformationAssujetissementId");
            JourLimiteDepot = new DataAccessFieldDescription(this, "JourLimiteDepot");
            LibelleActivite = new DataAccessFieldDescription(this, "LibelleActivite");
            LibelleDossierTortalia = new DataAccessFieldDescription(this, "LibelleDossierTortalia");
            LieuInscriptionRCS = new DataAccessFieldDescription(this, "LieuInscriptionRCS");
            LieuInscriptionRM = new DataAccessFieldDescription(this, "LieuInscriptionRM");
            MettreAJourModulesCollaboratif = new DataAccessFieldDescription(this, "MettreAJourModulesCollaboratif");
            ModeTenueComptabiliteId = new DataAccessFieldDescription(this, "ModeTenueComptabiliteId");
            ModulesCollaboratif = new DataAccessFieldDescription(this, "ModulesCollaboratif");
            MotDePasse = new DataAccessFieldDescription(this, "MotDePasse");
            MotifCreation = new DataAccessFieldDescription(this, "MotifCreation");
            NatureProcedureId = new DataAccessFieldDescription(this, "NatureProcedureId");
            Nir = new DataAccessFieldDescription(this, "Nir");
            Nom = new DataAccessFieldDescription(this, "Nom");
            NomCommercial = new DataAccessFieldDescription(this, "NomCommercial");
            NomNaissance = new DataAccessFieldDescription(this, "NomNaissance");
            NomUsage = new DataAccessFieldDescription(this, "NomUsage");
            NrFiscal = new DataAccessFieldDescription(this, "NrFiscal");
            NrNationalEmetteur = new DataAccessFieldDescription(this, "NrNationalEmetteur");
            NrRcs = new DataAccessFieldDescription(this, "NrRcs");
            NrRm = new DataAccessFieldDescription(this, "NrRm");
            NrTvaIntracommunautaire = new DataAccessFieldDescription(this, "NrTvaIntracommunautaire");
            NumeroDeDossier = new DataAccessFieldDescription(this, "NumeroDeDossier");
            NumeroIdentification = new DataAccessFieldDescription(this, "NumeroIdentification");
            OptionAssujetissementId = new DataAccessFieldDescription(this, "OptionAssujetissementId");
            OptionExigibiliteId = new DataAccessFieldDescription(this, "OptionExigibiliteId");
            OptionPeriodiciteId = new DataAccessFieldDescription(this, "OptionPeriodiciteId");
            OptionRegimeDeclarationTVA = new DataAccessFieldDescription(this, "OptionRegimeDeclarationTVA");
            OptionRegimeFiscalId = new DataAccessFieldDescription(this, "OptionRegimeFiscalId");
            PaysNaissanceId = new DataAccessFieldDescription(this, "PaysNaissanceId");
            PaysNationaliteId = new DataAccessFieldDescription(this, "PaysNationaliteId");
            PerimetreIntegrationFiscaleId = new DataAccessFieldDescription(this, "PerimetreIntegrationFiscaleId");
            PeriodiciteDateDebut = new DataAccessFieldDescription(this, "PeriodiciteDateDebut");
            PeriodiciteDateFin = new DataAccessFieldDescription(this, "PeriodiciteDateFin");
            PeriodiciteTVAId = new DataAccessFieldDescription(this, "PeriodiciteTVAId");
            Prenom = new DataAccessFieldDescription(this, "Prenom");
            QualificationRelevesBancaires = new DataAccessFieldDescription(this, "QualificationRelevesBancaires");
            RealisationDeclarationTVAId = new DataAccessFieldDescription(this, "RealisationDeclarationTVAId");
            RegimeDeclarationTVADateDebut = new DataAccessFieldDescription(this, "RegimeDeclarationTVADateDebut");
            RegimeDeclarationTVADateFin = new DataAccessFieldDescription(this, "RegimeDeclarationTVADateFin");
            RegimeDeclarationTVAId = new DataAccessFieldDescription(this, "RegimeDeclarationTVAId");
            RegimeFiscalId = new DataAccessFieldDescription(this, "RegimeFiscalId");
            RegimeFiscalTVACode = new DataAccessFieldDescription(this, "RegimeFiscalTVACode");
            RegimeMatrimonialId = new DataAccessFieldDescription(this, "RegimeMatrimonialId");
            RelevesBancairesClientAutonome = new DataAccessFieldDescription(this, "RelevesBancairesClientAutonome");
            RelevesCaisse = new DataAccessFieldDescription(this, "RelevesCaisse");
            SIE = new DataAccessFieldDescription(this, "SIE");
            Sexe = new DataAccessFieldDescription(this, "Sexe");
            SiegeSocialAdresse = new DataAccessFieldDescription(this, "SiegeSocialAdresse");
            SiegeSocialBoitePostale = new DataAccessFieldDescription(this, "SiegeSocialBoitePostale");
            SiegeSocialCedex = new DataAccessFieldDescription(this, "SiegeSocialCedex");
            SiegeSocialCodeInseeCommune = new DataAccessFieldDescription(this, "SiegeSocialCodeInseeCommune");
            SiegeSocialCodePostal = new DataAccessFieldDescription(this, "SiegeSocialCodePostal");
            SiegeSocialCodePostalBureauDistrib = new DataAccessFieldDescription(this, "SiegeSocialCodePostalBureauDistrib");
            SiegeSocialCommune = new DataAccessFieldDescription(this, "SiegeSocialCommune");
            SiegeSocialCommuneBureauDistrib = new DataAccessFieldDescription(this, "SiegeSocialCommuneBureauDistrib");
            SiegeSocialComplement = new DataAccessFieldDescription(this, "SiegeSocialComplement");
            SiegeSocialCountryId = new DataAccessFieldDescription(this, "SiegeSocialCountryId");
            SiegeSocialDepartementId = new DataAccessFieldDescription(this, "SiegeSocialDepartementId");
            SiegeSocialId = new DataAccessFieldDescription(this, "SiegeSocialId");
            SiegeSocialProvince = new DataAccessFieldDescription(this, "SiegeSocialProvince");
            Siren = new DataAccessFieldDescription(this, "Siren");
            SituationFamiliale = new DataAccessFieldDescription(this, "SituationFamiliale");
            StatutConjointId = new DataAccessFieldDescription(this, "StatutConjointId");
            TelephoneFax = new DataAccessFieldDescription(this, "TelephoneFax");
            TelephoneFixe = new DataAccessFieldDescription(this, "TelephoneFixe");
            TelephonePortable = new DataAccessFieldDescription(this, "TelephonePortable");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
            TitreId = new DataAccessFieldDescription(this, "TitreId");
            TypeComptabiliteClientId = new DataAccessFieldDescription(this, "TypeComptabiliteClientId");
            TypeCynebexNiveauId = new DataAccessFieldDescription(this, "TypeCynebexNiveauId");
            TypeDeclarationTVAId = new DataAccessFieldDescription(this, "TypeDeclarationTVAId");
            TypeDossierId = new DataAccessFieldDescription(this, "TypeDossierId");
            TypeEntreprise = new DataAccessFieldDescription(this, "TypeEntreprise");
            TypeIdentifiant = new DataAccessFieldDescription(this, "TypeIdentifiant");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.TransformePersonnePhysiqueEnEntrepriseV2 et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoTransformePersonnePhysiqueEnEntrepriseV2 : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ADate;
        public readonly DataAccessFieldDescription AssujetissementDateDebut;
        public readonly DataAccessFieldDescription AssujetissementDateFin;
        public readonly DataAccessFieldDescription AutreIdentifiant;
        public readonly DataAccessFieldDescription CategorieJuridiqueCodeInsee;
        public readonly DataAccessFieldDescription CategorieRevenuId;
        public readonly DataAccessFieldDescription CategorieServiceId;
        public readonly DataAccessFieldDescription CessationDate;
        public readonly DataAccessFieldDescription Cle;
        public readonly DataAccessFieldDescription CleControleNir;
        public readonly DataAccessFieldDescription CodeActiviteId;
        public readonly DataAccessFieldDescription CodeCDI;
        public readonly DataAccessFieldDescription CodeCpfId;
        public readonly DataAccessFieldDescription CodeInseeCommuneNaissance;
        public readonly DataAccessFieldDescription CodeNafId;
        public readonly DataAccessFieldDescription CodeServiceImpots;
        public readonly DataAccessFieldDescription CommuneNaissance;
        public readonly DataAccessFieldDescription ComptabiliteTenueId;
        public readonly DataAccessFieldDescription CoordonneesId;
        public readonly DataAccessFieldDescription CorrespondanceAdresse;
        public readonly DataAccessFieldDescription CorrespondanceBoitePostale;
        public readonly DataAccessFieldDescription CorrespondanceCedex;
        public readonly DataAccessFieldDescription CorrespondanceCodeInseeCommune;
        public readonly DataAccessFieldDescription CorrespondanceCodePostal;
        public readonly DataAccessFieldDescription CorrespondanceCodePostalBureauDistrib;
        public readonly DataAccessFieldDescription CorrespondanceCommune;
        public readonly DataAccessFieldDescription CorrespondanceCommuneBureauDistrib;
        public readonly DataAccessFieldDescription CorrespondanceComplement;
        public readonly DataAccessFieldDescription CorrespondanceCountryId;
        public readonly DataAccessFieldDescription CorrespondanceDepartementId;
        public readonly DataAccessFieldDescription CorrespondanceId;
        public readonly DataAccessFieldDescription CorrespondanceProvince;
        public readonly DataAccessFieldDescription CreationDate;
        public readonly DataAccessFieldDescription DateCession;
        public readonly DataAccessFieldDescription DateDebutActivite;
        public readonly DataAccessFieldDescription DateDeces;
        public readonly DataAccessFieldDescription DateEntreeGroupe;
        public readonly DataAccessFieldDescription DateFinActivite;
        public readonly DataAccessFieldDescription DateInscriptionRcs;
        public readonly DataAccessFieldDescription DateInscriptionRm;
        public readonly DataAccessFieldDescription DateLiquidation;
        public readonly DataAccessFieldDescription DateNaissance;
        public readonly DataAccessFieldDescription DateOuvertureProcedure;
        public readonly DataAccessFieldDescription DatePassageReel;
        public readonly DataAccessFieldDescription DateSortieGroupe;
        public readonly DataAccessFieldDescription Denomination;
        public readonly DataAccessFieldDescription DepartementNaissance;
        public readonly DataAccessFieldDescription DepartementNaissanceId;
        public readonly DataAccessFieldDescription DerniereDescriptionADate;
        public readonly DataAccessFieldDescription DerniereDescriptionEntrepriseId;
        public readonly DataAccessFieldDescription DerniereDescriptionPersonnePhysiqueId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription DureeVie;
        public readonly DataAccessFieldDescription Email;
        public readonly DataAccessFieldDescription EstApplicationProrataDeductionTVA;
        public readonly DataAccessFieldDescription EstBlocageAccesDossier;
        public readonly DataAccessFieldDescription EstDossierDeTest;
        public readonly DataAccessFieldDescription EstDossierEnRepriseBalance;
        public readonly DataAccessFieldDescription EstEntrepriseRelevantDGE;
        public readonly DataAccessFieldDescription EstIntegrationFiscaleActive;
        public readonly DataAccessFieldDescription EstPartsSocialesDemembrees;
        public readonly DataAccessFieldDescription EstSoumisIS;
        public readonly DataAccessFieldDescription EstTenuSurIsapaye;
        public readonly DataAccessFieldDescription EstTenuSurTortalia;
        public readonly DataAccessFieldDescription EstTransferablePosteServeur;
        public readonly DataAccessFieldDescription ExigibiliteDateDebut;
        public readonly DataAccessFieldDescription ExigibiliteDateFin;
        public readonly DataAccessFieldDescription ExigibiliteTVAId;
        public readonly DataAccessFieldDescription Ics;
        public readonly DataAccessFieldDescription InformationAssujetissementId;
        public readonly DataAccessFieldDescription JourLimiteDepot;
        public readonly DataAccessFieldDescription LibelleActivite;
        public readonly DataAccessFieldDescription LibelleDossierTortalia;
        public readonly DataAccessFieldDescription LieuInscriptionRCS;
        public readonly DataAccessFieldDescription LieuInscriptionRM;
        public readonly DataAccessFieldDescription MettreAJourModulesCollaboratif;
        public readonly DataAccessFieldDescription ModeTenueComptabiliteId;
        public readonly DataAccessFieldDescription ModulesCollaboratif;
        public readonly DataAccessFieldDescription MotDePasse;
        public readonly DataAccessFieldDescription MotifCreation;
        public readonly DataAccessFieldDescription NatureProcedureId;
        public readonly DataAccessFieldDescription Nir;
        public readonly DataAccessFieldDescription Nom;
        public readonly DataAccessFieldDescription NomCommercial;
        public readonly DataAccessFieldDescription NomNaissance;
        public readonly DataAccessFieldDescription NomUsage;
        public readonly DataAccessFieldDescription NrFiscal;
        public readonly DataAccessFieldDescription NrNationalEmetteur;
        public readonly DataAccessFieldDescription NrRcs;
        public readonly DataAccessFieldDescription NrRm;
        public readonly DataAccessFieldDescription NrTvaIntracommunautaire;
        public readonly DataAccessFieldDescription NumeroDeDossier;
        public readonly DataAccessFieldDescription NumeroIdentification;
        public readonly DataAccessFieldDescription OptionAssujetissementId;
        public readonly DataAccessFieldDescription OptionExigibiliteId;
        public readonly DataAccessFieldDescription OptionPeriodiciteId;
        public readonly DataAccessFieldDescription OptionRegimeDeclarationTVA;
        public readonly DataAccessFieldDescription OptionRegimeFiscalId;
        public readonly DataAccessFieldDescription PaysNaissanceId;
        public readonly DataAccessFieldDescription PaysNationaliteId;
        public readonly DataAccessFieldDescription PerimetreIntegrationFiscaleId;
        public readonly DataAccessFieldDescription PeriodiciteDateDebut;
        public readonly DataAccessFieldDescription PeriodiciteDateFin;
        public readonly DataAccessFieldDescription PeriodiciteTVAId;
        public readonly DataAccessFieldDescription Prenom;
        public readonly DataAccessFieldDescription QualificationRelevesBancaires;
        public readonly DataAccessFieldDescription RealisationDeclarationTVAId;
        public readonly DataAccessFieldDescription RegimeDeclarationTVADateDebut;
        public readonly DataAccessFieldDescription RegimeDeclarationTVADateFin;
        public readonly DataAccessFieldDescription RegimeDeclarationTVAId;
        public readonly DataAccessFieldDescription RegimeFiscalId;
        public readonly DataAccessFieldDescription RegimeFiscalTVACode;
        public readonly DataAccessFieldDescription RegimeMatrimonialId;
        public readonly DataAccessFieldDescription RelevesBancairesClientAutonome;
        public readonly DataAccessFieldDescription RelevesCaisse;
        public readonly DataAccessFieldDescription SIE;
        public readonly DataAccessFieldDescription Sexe;
        public readonly DataAccessFieldDescription SiegeSocialAdresse;
        public readonly DataAccessFieldDescription SiegeSocialBoitePostale;
        public readonly DataAccessFieldDescription SiegeSocialCedex;
        public readonly DataAccessFieldDescription SiegeSocialCodeInseeCommune;
        public readonly DataAccessFieldDescription SiegeSocialCodePostal;
        public readonly DataAccessFieldDescription SiegeSocialCodePostalBureauDistrib;
        public readonly DataAccessFieldDescription SiegeSocialCommune;
        public readonly DataAccessFieldDescription SiegeSocialCommuneBureauDistrib;
        public readonly DataAccessFieldDescription SiegeSocialComplement;
        public readonly DataAccessFieldDescription SiegeSocialCountryId;
        public readonly DataAccessFieldDescription SiegeSocialDepartementId;
        public readonly DataAccessFieldDescription SiegeSocialId;
        public readonly DataAccessFieldDescription SiegeSocialProvince;
        public readonly DataAccessFieldDescription Siren;
        public readonly DataAccessFieldDescription SituationFamiliale;
        public readonly DataAccessFieldDescription StatutConjointId;
        public readonly DataAccessFieldDescription TelephoneFax;
        public readonly DataAccessFieldDescription TelephoneFixe;
        public readonly DataAccessFieldDescription TelephonePortable;
        public readonly DataAccessFieldDescription TiersId;
        public readonly DataAccessFieldDescription TitreId;
        public readonly DataAccessFieldDescription TypeComptabiliteClientId;
        public readonly DataAccessFieldDescription TypeCynebexNiveauId;
        public readonly DataAccessFieldDescription TypeDeclarationTVAId;
        public readonly DataAccessFieldDescription TypeDossierId;
        public readonly DataAccessFieldDescription TypeEntreprise;
        public readonly DataAccessFieldDescription TypeIdentifiant;

        public CFGIPProcStoTransformePersonnePhysiqueEnEntrepriseV2()
            : base("CFGIP", "TransformePersonnePhysiqueEnEntrepriseV2")
        {
            ADate = new DataAccessFieldDescription(this, "ADate");
            AssujetissementDateDebut = new DataAccessFieldDescription(this, "AssujetissementDateDebut");
            AssujetissementDateFin = new DataAccessFieldDescription(this, "AssujetissementDateFin");
            AutreIdentifiant = new DataAccessFieldDescription(this, "AutreIdentifiant");
            CategorieJuridiqueCodeInsee = new DataAccessFieldDescription(this, "CategorieJuridiqueCodeInsee");
            CategorieRevenuId = new DataAccessFieldDescription(this, "CategorieRevenuId");
            CategorieServiceId = new DataAccessFieldDescription(this, "CategorieServiceId");
            CessationDate = new DataAccessFieldDescription(this, "CessationDate");
            Cle = new DataAccessFieldDescription(this, "Cle");
            CleControleNir = new DataAccessFieldDescription(this, "CleControleNir");
            CodeActiviteId = new DataAccessFieldDescription(this, "CodeActiviteId");
            CodeCDI = new DataAccessFieldDescription(this, "CodeCDI");
            CodeCpfId = new DataAccessFieldDescription(this, "CodeCpfId");
            CodeInseeCommuneNaissance = new DataAccessFieldDescription(this, "CodeInseeCommuneNaissance");
            CodeNafId = new DataAccessFieldDescription(this, "CodeNafId");
            CodeServiceImpots = new DataAccessFieldDescription(this, "CodeServiceImpots");
            CommuneNaissance = new DataAccessFieldDescription(this, "CommuneNaissance");
            ComptabiliteTenueId = new DataAccessFieldDescription(this, "ComptabiliteTenueId");
            CoordonneesId = new DataAccessFieldDescription(this, "CoordonneesId");
            CorrespondanceAdresse = new DataAccessFieldDescription(this, "CorrespondanceAdresse");
            CorrespondanceBoitePostale = new DataAccessFieldDescription(this, "CorrespondanceBoitePostale");
            CorrespondanceCedex = new DataAccessFieldDescription(this, "CorrespondanceCedex");
            CorrespondanceCodeInseeCommune = new DataAccessFieldDescription(this, "CorrespondanceCodeInseeCommune");
            CorrespondanceCodePostal = new DataAccessFieldDescription(this, "CorrespondanceCodePostal");
            CorrespondanceCodePostalBureauDistrib = new DataAccessFieldDescription(this, "CorrespondanceCodePostalBureauDistrib");
            CorrespondanceCommune = new DataAccessFieldDescription(this, "CorrespondanceCommune");
            CorrespondanceCommuneBureauDistrib = new DataAccessFieldDescription(this, "CorrespondanceCommuneBureauDistrib");
            CorrespondanceComplement = new DataAccessFieldDescription(this, "CorrespondanceComplement");
            CorrespondanceCountryId = new DataAccessFieldDescription(this, "CorrespondanceCountryId");
            CorrespondanceDepartementId = new DataAccessFieldDescription(this, "CorrespondanceDepartementId");
            CorrespondanceId = new DataAccessFieldDescription(this, "CorrespondanceId");
            CorrespondanceProvince = new DataAccessFieldDescription(this, "CorrespondanceProvince");
            CreationDate = new DataAccessFieldDescription(this, "CreationDate");
            DateCession = new DataAccessFieldDescription(this, "DateCession");
            DateDebutActivite = new DataAccessFieldDescription(this, "DateDebutActivite");
            DateDeces = new DataAccessFieldDescription(this, "DateDeces");
            DateEntreeGroupe = new DataAccessFieldDescription(this, "DateEntreeGroupe");
            DateFinActivite = new DataAccessFieldDescription(this, "DateFinActivite");
            DateInscriptionRcs = new DataAccessFieldDescription(this, "DateInscriptionRcs");
            DateInscriptionRm = new DataAccessFieldDescription(this, "DateInscriptionRm");
            DateLiquidation = new DataAccessFieldDescription(this, "DateLiquidation");
            DateNaissance = new DataAccessFieldDescription(this, "DateNaissance");
            DateOuvertureProcedure = new DataAccessFieldDescription(this, "DateOuvertureProcedure");
            DatePassageReel = new DataAccessFieldDescription(this, "DatePassageReel");
            DateSortieGroupe = new DataAccessFieldDescription(this, "DateSortieGroupe");
            Denomination = new DataAccessFieldDescription(this, "Denomination");
            DepartementNaissance = new DataAccessFieldDescription(this, "DepartementNaissance");
            DepartementNaissanceId = new DataAccessFieldDescription(this, "DepartementNaissanceId");
            DerniereDescriptionADate = new DataAccessFieldDescription(this, "DerniereDescriptionADate");
            DerniereDescriptionEntrepriseId = new DataAccessFieldDescription(this, "DerniereDescriptionEntrepriseId");
            DerniereDescriptionPersonnePhysiqueId = new DataAccessFieldDescription(this, "DerniereDescriptionPersonnePhysiqueId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            DureeVie = new DataAccessFieldDescription(this, "DureeVie");
            Email = new DataAccessFieldDescription(this, "Email");
            EstApplicationProrataDeductionTVA = new DataAccessFieldDescription(this, "EstApplicationProrataDeductionTVA");
            EstBlocageAccesDossier = new DataAccessFieldDescription(this, "EstBlocageAccesDossier");
            EstDossierDeTest = new DataAccessFieldDescription(this, "EstDossierDeTest");
            EstDossierEnRepriseBalance = new DataAccessFieldDescription(this, "EstDossierEnRepriseBalance");
            EstEntrepriseRelevantDGE = new DataAccessFieldDescription(this, "EstEntrepriseRelevantDGE");
            EstIntegrationFiscaleActive = new DataAccessFieldDescription(this, "EstIntegrationFiscaleActive");
            EstPartsSocialesDemembrees = new DataAccessFieldDescription(this, "EstPartsSocialesDemembrees");
            EstSoumisIS = new DataAccessFieldDescription(this, "EstSoumisIS");
            EstTenuSurIsapaye = new DataAccessFieldDescription(this, "EstTenuSurIsapaye");
            EstTenuSurTortalia = new DataAccessFieldDescription(this, "EstTenuSurTortalia");
            EstTransferablePosteServeur = new DataAccessFieldDescription(this, "EstTransferablePosteServeur");
            ExigibiliteDateDebut = new DataAccessFieldDescription(this, "ExigibiliteDateDebut");
            ExigibiliteDateFin = new DataAccessFieldDescription(this, "ExigibiliteDateFin");
            ExigibiliteTVAId = new DataAccessFieldDescription(this, "ExigibiliteTVAId");
            Ics = new DataAccessFieldDescription(this, "Ics");
            InformationAssujetissementId = new DataAccessFieldDescription(this, "InformationAssujetissementId");
            JourLimiteDepot = new DataAccessFieldDescription(this, "JourLimiteDepot");
            LibelleActivite = new DataAccessFieldDescription(this, "LibelleActivite");
            LibelleDossierTortalia = new DataAccessFieldDescription(this, "LibelleDossierTortalia");
            LieuInscriptionRCS = new DataAccessFieldDescription(this, "LieuInscriptionRCS");
            LieuInscriptionRM = new DataAccessFieldDescription(this, "LieuInscriptionRM");
            MettreAJourModulesCollaboratif = new DataAccessFieldDescription(this, "MettreAJourModulesCollaboratif");
            ModeTenueComptabiliteId = new DataAccessFieldDescription(this, "ModeTenueComptabiliteId");
            ModulesCollaboratif = new DataAccessFieldDescription(this, "ModulesCollaboratif");
            MotDePasse = new DataAccessFieldDescription(this, "MotDePasse");
            MotifCreation = new DataAccessFieldDescription(this, "MotifCreation");
            NatureProcedureId = new DataAccessFieldDescription(this, "NatureProcedureId");
            Nir = new DataAccessFieldDescription(this, "Nir");
            Nom = new DataAccessFieldDescription(this, "Nom");
            NomCommercial = new DataAccessFieldDescription(this, "NomCommercial");
            NomNaissance = new DataAccessFieldDescription(this, "NomNaissance");
            NomUsage = new DataAccessFieldDescription(this, "NomUsage");
            NrFiscal = new DataAccessFieldDescription(this, "NrFiscal");
            NrNationalEmetteur = new DataAccessFieldDescription(this, "NrNationalEmetteur");
            NrRcs = new DataAccessFieldDescription(this, "NrRcs");
            NrRm = new DataAccessFieldDescription(this, "NrRm");
            NrTvaIntracommunautaire = new DataAccessFieldDescription(this, "NrTvaIntracommunautaire");
            NumeroDeDossier = new DataAccessFieldDescription(this, "NumeroDeDossier");
            NumeroIdentification = new DataAccessFieldDescription(this, "NumeroIdentification");
            OptionAssujetissementId = new DataAccessFieldDescription(this, "OptionAssujetissementId");
            OptionExigibiliteId = new DataAccessFieldDescription(this, "OptionExigibiliteId");
            OptionPeriodiciteId = new DataAccessFieldDescription(this, "OptionPeriodiciteId");
            OptionRegimeDeclarationTVA = new DataAccessFieldDescription(this, "OptionRegimeDeclarationTVA");
            OptionRegimeFiscalId = new DataAccessFieldDescription(this, "OptionRegimeFiscalId");
            PaysNaissanceId = new DataAccessFieldDescription(this, "PaysNaissanceId");
            PaysNationaliteId = new DataAccessFieldDescription(this, "PaysNationaliteId");
            PerimetreIntegrationFiscaleId = new DataAccessFieldDescription(this, "PerimetreIntegrationFiscaleId");
            PeriodiciteDateDebut = new DataAccessFieldDescription(this, "PeriodiciteDateDebut");
            PeriodiciteDateFin = new DataAccessFieldDescription(this, "PeriodiciteDateFin");
            PeriodiciteTVAId = new DataAccessFieldDescription(this, "PeriodiciteTVAId");
            Prenom = new DataAccessFieldDescription(this, "Prenom");
            QualificationRelevesBancaires = new DataAccessFieldDescription(this, "QualificationRelevesBancaires");
            RealisationDeclarationTVAId = new DataAccessFieldDescription(this, "RealisationDeclarationTVAId");
            RegimeDeclarationTVADateDebut = new DataAccessFieldDescription(this, "RegimeDeclarationTVADateDebut");
            RegimeDeclarationTVADateFin = new DataAccessFieldDescription(this, "RegimeDeclarationTVADateFin");
            RegimeDeclarationTVAId = new DataAccessFieldDescription(this, "RegimeDeclarationTVAId");
            RegimeFiscalId = new DataAccessFieldDescription(this, "RegimeFiscalId");
            RegimeFiscalTVACode = new DataAccessFieldDescription(this, "RegimeFiscalTVACode");
            RegimeMatrimonialId = new DataAccessFieldDescription(this, "RegimeMatrimonialId");
            RelevesBancairesClientAutonome = new DataAccessFieldDescription(this, "RelevesBancairesClientAutonome");
            RelevesCaisse = new DataAccessFieldDescription(this, "RelevesCaisse");
            SIE = new DataAccessFieldDescription(this, "SIE");
            Sexe = new DataAccessFieldDescription(this, "Sexe");
            SiegeSocialAdresse = new DataAccessFieldDescription(this, "SiegeSocialAdresse");
            SiegeSocialBoitePostale = new DataAccessFieldDescription(this, "SiegeSocialBoitePostale");
            SiegeSocialCedex = new DataAccessFieldDescription(this, "SiegeSocialCedex");
            SiegeSocialCodeInseeCommune = new DataAccessFieldDescription(this, "SiegeSocialCodeInseeCommune");
            SiegeSocialCodePostal = new DataAccessFieldDescription(this, "SiegeSocialCodePostal");
            SiegeSocialCodePostalBureauDistrib = new DataAccessFieldDescription(this, "SiegeSocialCodePostalBureauDistrib");
            SiegeSocialCommune = new DataAccessFieldDescription(this, "SiegeSocialCommune");
            SiegeSocialCommuneBureauDistrib = new DataAccessFieldDescription(this, "SiegeSocialCommuneBureauDistrib");
            SiegeSocialComplement = new DataAccessFieldDescription(this, "SiegeSocialComplement");
            SiegeSocialCountryId = new DataAccessFieldDescription(this, "SiegeSocialCountryId");
            SiegeSocialDepartementId = new DataAccessFieldDescription(this, "SiegeSocialDepartementId");
            SiegeSocialId = new DataAccessFieldDescription(this, "SiegeSocialId");
            SiegeSocialProvince = new DataAccessFieldDescription(this, "SiegeSocialProvince");
            Siren = new DataAccessFieldDescription(this, "Siren");
            SituationFamiliale = new DataAccessFieldDescription(this, "SituationFamiliale");
            StatutConjointId = new DataAccessFieldDescription(this, "StatutConjointId");
            TelephoneFax = new DataAccessFieldDescription(this, "TelephoneFax");
            TelephoneFixe = new DataAccessFieldDescription(this, "TelephoneFixe");
            TelephonePortable = new DataAccessFieldDescription(this, "TelephonePortable");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
            TitreId = new DataAccessFieldDescription(this, "TitreId");
            TypeComptabiliteClientId = new DataAccessFieldDescription(this, "TypeComptabiliteClientId");
            TypeCynebexNiveauId = new DataAccessFieldDescription(this, "TypeCynebexNiveauId");
            TypeDeclarationTVAId = new DataAccessFieldDescription(this, "TypeDeclarationTVAId");
            TypeDossierId = new DataAccessFieldDescription(this, "TypeDossierId");
            TypeEntreprise = new DataAccessFieldDescription(this, "TypeEntreprise");
            TypeIdentifiant = new DataAccessFieldDescription(this, "TypeIdentifiant");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.UtilisateurParametreMailAjouterOuModifier et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoUtilisateurParametreMailAjouterOuModifier : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription ParameterId;
        public readonly DataAccessFieldDescription UtilisateurId;

        public CFGIPProcStoUtilisateurParametreMailAjouterOuModifier()
            : base("CFGIP", "UtilisateurParametreMailAjouterOuModifier")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            ParameterId = new DataAccessFieldDescription(this, "ParameterId");
            UtilisateurId = new DataAccessFieldDescription(this, "UtilisateurId");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.UtilisateurParametreMailDupliquer et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoUtilisateurParametreMailDupliquer : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription ParameterId;
        public readonly DataAccessFieldDescription UtilisateurId;

        public CFGIPProcStoUtilisateurParametreMailDupliquer()
            : base("CFGIP", "UtilisateurParametreMailDupliquer")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            ParameterId = new DataAccessFieldDescription(this, "ParameterId");
            UtilisateurId = new DataAccessFieldDescription(this, "UtilisateurId");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.UtilisateurParametresMailAjouter et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoUtilisateurParametresMailAjouter : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription UtilisateurId;

        public CFGIPProcStoUtilisateurParametresMailAjouter()
            : base("CFGIP", "UtilisateurParametresMailAjouter")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            UtilisateurId = new DataAccessFieldDescription(this, "UtilisateurId");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.UtilisateurParametresMailSupprimer et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoUtilisateurParametresMailSupprimer : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription UtilisateurId;

        public CFGIPProcStoUtilisateurParametresMailSupprimer()
            : base("CFGIP", "UtilisateurParametresMailSupprimer")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            UtilisateurId = new DataAccessFieldDescription(this, "UtilisateurId");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.UtilisateurSignatureMailAjouter et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoUtilisateurSignatureMailAjouter : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Contenu;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EstHtml;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Label;
        public readonly DataAccessFieldDescription ParDefaut;
        public readonly DataAccessFieldDescription UtilisateurId;

        public CFGIPProcStoUtilisateurSignatureMailAjouter()
            : base("CFGIP", "UtilisateurSignatureMailAjouter")
        {
            Contenu = new DataAccessFieldDescription(this, "Contenu");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EstHtml = new DataAccessFieldDescription(this, "EstHtml");
            Id = new DataAccessFieldDescription(this, "Id");
            Label = new DataAccessFieldDescription(this, "Label");
            ParDefaut = new DataAccessFieldDescription(this, "ParDefaut");
            UtilisateurId = new DataAccessFieldDescription(this, "UtilisateurId");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.UtilisateurSignatureMailModifier et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoUtilisateurSignatureMailModifier : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Label;
        public readonly DataAccessFieldDescription ParDefaut;

        public CFGIPProcStoUtilisateurSignatureMailModifier()
            : base("CFGIP", "UtilisateurSignatureMailModifier")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Id = new DataAccessFieldDescription(this, "Id");
            Label = new DataAccessFieldDescription(this, "Label");
            ParDefaut = new DataAccessFieldDescription(this, "ParDefaut");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Procédure stockée CFGIP.UtilisateurSignatureMailSupprimer et ses paramètres
    /// </summary>
    [Serializable]
    public sealed class CFGIPProcStoUtilisateurSignatureMailSupprimer : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Id;

        public CFGIPProcStoUtilisateurSignatureMailSupprimer()
            : base("CFGIP", "UtilisateurSignatureMailSupprimer")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Id = new DataAccessFieldDescription(this, "Id");
        }

        /// <summary>
        /// Nom de la procédure stockée, préfixé par son schéma
        /// </summary>
        public string ProcedureName
        {
            get { return Schema + "." + Name; }
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.Reglement et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPReglement : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription CompteBanque;
        public readonly DataAccessFieldDescription Date;
        public readonly DataAccessFieldDescription DeviseId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription EstComptabilise;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription LibelleTiersPayeur;
        public readonly DataAccessFieldDescription ModeReglementId;
        public readonly DataAccessFieldDescription Montant;
        public readonly DataAccessFieldDescription MontantTropRegle;
        public readonly DataAccessFieldDescription MouvementCompteTiersPayeurCreditId;
        public readonly DataAccessFieldDescription MouvementCompteTiersTropRegleId;
        public readonly DataAccessFieldDescription Numero;
        public readonly DataAccessFieldDescription PayeurId;
        public readonly DataAccessFieldDescription Reference;

        public CFGIPReglement()
            : base("CFGIP", "Reglement")
        {
            CompteBanque = new DataAccessFieldDescription(this, "CompteBanque");
            Date = new DataAccessFieldDescription(this, "Date");
            DeviseId = new DataAccessFieldDescription(this, "DeviseId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            EstComptabilise = new DataAccessFieldDescription(this, "EstComptabilise");
            Id = new DataAccessFieldDescription(this, "Id");
            LibelleTiersPayeur = new DataAccessFieldDescription(this, "LibelleTiersPayeur");
            ModeReglementId = new DataAccessFieldDescription(this, "ModeReglementId");
            Montant = new DataAccessFieldDescription(this, "Montant");
            MontantTropRegle = new DataAccessFieldDescription(this, "MontantTropRegle");
            MouvementCompteTiersPayeurCreditId = new DataAccessFieldDescription(this, "MouvementCompteTiersPayeurCreditId");
            MouvementCompteTiersTropRegleId = new DataAccessFieldDescription(this, "MouvementCompteTiersTropRegleId");
            Numero = new DataAccessFieldDescription(this, "Numero");
            PayeurId = new DataAccessFieldDescription(this, "PayeurId");
            Reference = new DataAccessFieldDescription(this, "Reference");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.ReglementImpaye et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPReglementImpaye : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Date;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription MouvementCompteTiersPayeurDebitId;
        public readonly DataAccessFieldDescription MouvementCompteTiersTropRegleId;
        public readonly DataAccessFieldDescription ReglementId;

        public CFGIPReglementImpaye()
            : base("CFGIP", "ReglementImpaye")
        {
            Date = new DataAccessFieldDescription(this, "Date");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            MouvementCompteTiersPayeurDebitId = new DataAccessFieldDescription(this, "MouvementCompteTiersPayeurDebitId");
            MouvementCompteTiersTropRegleId = new DataAccessFieldDescription(this, "MouvementCompteTiersTropRegleId");
            ReglementId = new DataAccessFieldDescription(this, "ReglementId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.Role et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPRole : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ApplicationId;
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Libelle;

        public CFGIPRole()
            : base("CFGIP", "Role")
        {
            ApplicationId = new DataAccessFieldDescription(this, "ApplicationId");
            Code = new DataAccessFieldDescription(this, "Code");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Id = new DataAccessFieldDescription(this, "Id");
            Libelle = new DataAccessFieldDescription(this, "Libelle");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.RoleUtilisateurRoleEntreprise et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPRoleUtilisateurRoleEntreprise : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription RoleId;
        public readonly DataAccessFieldDescription UtilisateurId;

        public CFGIPRoleUtilisateurRoleEntreprise()
            : base("CFGIP", "RoleUtilisateurRoleEntreprise")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            RoleId = new DataAccessFieldDescription(this, "RoleId");
            UtilisateurId = new DataAccessFieldDescription(this, "UtilisateurId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.Salarie et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPSalarie : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription PerimetreId;
        public readonly DataAccessFieldDescription PersonnePhysiqueTiersId;

        public CFGIPSalarie()
            : base("CFGIP", "Salarie")
        {
            Code = new DataAccessFieldDescription(this, "Code");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            PerimetreId = new DataAccessFieldDescription(this, "PerimetreId");
            PersonnePhysiqueTiersId = new DataAccessFieldDescription(this, "PersonnePhysiqueTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.SalarieCommentaire et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPSalarieCommentaire : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Commentaire;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription SalariePersonnePhysiqueTiersId;

        public CFGIPSalarieCommentaire()
            : base("CFGIP", "SalarieCommentaire")
        {
            Commentaire = new DataAccessFieldDescription(this, "Commentaire");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            SalariePersonnePhysiqueTiersId = new DataAccessFieldDescription(this, "SalariePersonnePhysiqueTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.TauxConversion et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPTauxConversion : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription CurrencyIdArrivee;
        public readonly DataAccessFieldDescription CurrencyIdDepart;
        public readonly DataAccessFieldDescription Date;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription TauxBancaire;
        public readonly DataAccessFieldDescription TauxFiscal;

        public CFGIPTauxConversion()
            : base("CFGIP", "TauxConversion")
        {
            CurrencyIdArrivee = new DataAccessFieldDescription(this, "CurrencyIdArrivee");
            CurrencyIdDepart = new DataAccessFieldDescription(this, "CurrencyIdDepart");
            Date = new DataAccessFieldDescription(this, "Date");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            TauxBancaire = new DataAccessFieldDescription(this, "TauxBancaire");
            TauxFiscal = new DataAccessFieldDescription(this, "TauxFiscal");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.Tiers et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPTiers : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Id;

        public CFGIPTiers()
            : base("CFGIP", "Tiers")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Id = new DataAccessFieldDescription(this, "Id");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.TiersExport et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPTiersExport : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription AutreIdentifiant;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription NrIdentification;
        public readonly DataAccessFieldDescription TiersId;
        public readonly DataAccessFieldDescription TypeIdentifiant;

        public CFGIPTiersExport()
            : base("CFGIP", "TiersExport")
        {
            AutreIdentifiant = new DataAccessFieldDescription(this, "AutreIdentifiant");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            NrIdentification = new DataAccessFieldDescription(this, "NrIdentification");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
            TypeIdentifiant = new DataAccessFieldDescription(this, "TypeIdentifiant");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.TransactionAvoir et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPTransactionAvoir : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Date;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Montant;
        public readonly DataAccessFieldDescription Numero;
        public readonly DataAccessFieldDescription Reference;

        public CFGIPTransactionAvoir()
            : base("CFGIP", "TransactionAvoir")
        {
            Date = new DataAccessFieldDescription(this, "Date");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Id = new DataAccessFieldDescription(this, "Id");
            Montant = new DataAccessFieldDescription(this, "Montant");
            Numero = new DataAccessFieldDescription(this, "Numero");
            Reference = new DataAccessFieldDescription(this, "Reference");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.TypeConvention et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPTypeConvention : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription DateDebut;
        public readonly DataAccessFieldDescription DateFin;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EmetteurId;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Libelle;
        public readonly DataAccessFieldDescription PartenaireEDIId;
        public readonly DataAccessFieldDescription TiersDeclarantId;
        public readonly DataAccessFieldDescription TypeFluxId;

        public CFGIPTypeConvention()
            : base("CFGIP", "TypeConvention")
        {
            Code = new DataAccessFieldDescription(this, "Code");
            DateDebut = new DataAccessFieldDescription(this, "DateDebut");
            DateFin = new DataAccessFieldDescription(this, "DateFin");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EmetteurId = new DataAccessFieldDescription(this, "EmetteurId");
            Id = new DataAccessFieldDescription(this, "Id");
            Libelle = new DataAccessFieldDescription(this, "Libelle");
            PartenaireEDIId = new DataAccessFieldDescription(this, "PartenaireEDIId");
            TiersDeclarantId = new DataAccessFieldDescription(this, "TiersDeclarantId");
            TypeFluxId = new DataAccessFieldDescription(this, "TypeFluxId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.Utilisateur et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPUtilisateur : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription AzureLanlavikObjectId;
        public readonly DataAccessFieldDescription DateExpiration;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Email;
        public readonly DataAccessFieldDescription EstAdmin;
        public readonly DataAccessFieldDescription EstConsultationSeule;
        public readonly DataAccessFieldDescription EstUtilisateurTechnique;
        public readonly DataAccessFieldDescription HashDateExpirationPassword;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Login;
        public readonly DataAccessFieldDescription Nom;
        public readonly DataAccessFieldDescription Password;
        public readonly DataAccessFieldDescription Prenom;

        public CFGIPUtilisateur()
            : base("CFGIP", "Utilisateur")
        {
            AzureLanlavikObjectId = new DataAccessFieldDescription(this, "AzureLanlavikObjectId");
            DateExpiration = new DataAccessFieldDescription(this, "DateExpiration");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Email = new DataAccessFieldDescription(this, "Email");
            EstAdmin = new DataAccessFieldDescription(this, "EstAdmin");
            EstConsultationSeule = new DataAccessFieldDescription(this, "EstConsultationSeule");
            EstUtilisateurTechnique = new DataAccessFieldDescription(this, "EstUtilisateurTechnique");
            HashDateExpirationPassword = new DataAccessFieldDescription(this, "HashDateExpirationPassword");
            Id = new DataAccessFieldDescription(this, "Id");
            Login = new DataAccessFieldDescription(this, "Login");
            Nom = new DataAccessFieldDescription(this, "Nom");
            Password = new DataAccessFieldDescription(this, "Password");
            Prenom = new DataAccessFieldDescription(this, "Prenom");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.UtilisateurApplication et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPUtilisateurApplication : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ApplicationId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription UtilisateurId;

        public CFGIPUtilisateurApplication()
            : base("CFGIP", "UtilisateurApplication")
        {
            ApplicationId = new DataAccessFieldDescription(this, "ApplicationId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            UtilisateurId = new DataAccessFieldDescription(this, "UtilisateurId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.UtilisateurRole et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPUtilisateurRole : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription RoleId;
        public readonly DataAccessFieldDescription UtilisateurId;

        public CFGIPUtilisateurRole()
            : base("CFGIP", "UtilisateurRole")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            RoleId = new DataAccessFieldDescription(this, "RoleId");
            UtilisateurId = new DataAccessFieldDescription(this, "UtilisateurId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.UtilisateurRoleEntreprise et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPUtilisateurRoleEntreprise : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription UtilisateurId;

        public CFGIPUtilisateurRoleEntreprise()
            : base("CFGIP", "UtilisateurRoleEntreprise")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            UtilisateurId = new DataAccessFieldDescription(this, "UtilisateurId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueAdresse et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueAdresse : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Adresse;
        public readonly DataAccessFieldDescription BoitePostale;
        public readonly DataAccessFieldDescription Cedex;
        public readonly DataAccessFieldDescription CodeInseeCommune;
        public readonly DataAccessFieldDescription CodePostal;
        public readonly DataAccessFieldDescription CodePostalBureauDistrib;
        public readonly DataAccessFieldDescription Commune;
        public readonly DataAccessFieldDescription CommuneBureauDistrib;
        public readonly DataAccessFieldDescription Complement;
        public readonly DataAccessFieldDescription CountryId;
        public readonly DataAccessFieldDescription DepartementId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Province;

        public CFGIPVueAdresse()
            : base("CFGIP", "VueAdresse")
        {
            Adresse = new DataAccessFieldDescription(this, "Adresse");
            BoitePostale = new DataAccessFieldDescription(this, "BoitePostale");
            Cedex = new DataAccessFieldDescription(this, "Cedex");
            CodeInseeCommune = new DataAccessFieldDescription(this, "CodeInseeCommune");
            CodePostal = new DataAccessFieldDescription(this, "CodePostal");
            CodePostalBureauDistrib = new DataAccessFieldDescription(this, "CodePostalBureauDistrib");
            Commune = new DataAccessFieldDescription(this, "Commune");
            CommuneBureauDistrib = new DataAccessFieldDescription(this, "CommuneBureauDistrib");
            Complement = new DataAccessFieldDescription(this, "Complement");
            CountryId = new DataAccessFieldDescription(this, "CountryId");
            DepartementId = new DataAccessFieldDescription(this, "DepartementId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Id = new DataAccessFieldDescription(this, "Id");
            Province = new DataAccessFieldDescription(this, "Province");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueAffectation et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueAffectation : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Date;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EcheancePieceId;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Montant;
        public readonly DataAccessFieldDescription TypeAffectationId;

        public CFGIPVueAffectation()
            : base("CFGIP", "VueAffectation")
        {
            Date = new DataAccessFieldDescription(this, "Date");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EcheancePieceId = new DataAccessFieldDescription(this, "EcheancePieceId");
            Id = new DataAccessFieldDescription(this, "Id");
            Montant = new DataAccessFieldDescription(this, "Montant");
            TypeAffectationId = new DataAccessFieldDescription(this, "TypeAffectationId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueAffectationAvoir et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueAffectationAvoir : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription AffectationId;
        public readonly DataAccessFieldDescription AvoirId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EstAnnulation;
        public readonly DataAccessFieldDescription MontantEscompte;
        public readonly DataAccessFieldDescription MontantTropPeuRegle;
        public readonly DataAccessFieldDescription TransactionAvoirId;

        public CFGIPVueAffectationAvoir()
            : base("CFGIP", "VueAffectationAvoir")
        {
            AffectationId = new DataAccessFieldDescription(this, "AffectationId");
            AvoirId = new DataAccessFieldDescription(this, "AvoirId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EstAnnulation = new DataAccessFieldDescription(this, "EstAnnulation");
            MontantEscompte = new DataAccessFieldDescription(this, "MontantEscompte");
            MontantTropPeuRegle = new DataAccessFieldDescription(this, "MontantTropPeuRegle");
            TransactionAvoirId = new DataAccessFieldDescription(this, "TransactionAvoirId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueAffectationExtraComptable et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueAffectationExtraComptable : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription AffectationId;
        public readonly DataAccessFieldDescription DeviseId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;

        public CFGIPVueAffectationExtraComptable()
            : base("CFGIP", "VueAffectationExtraComptable")
        {
            AffectationId = new DataAccessFieldDescription(this, "AffectationId");
            DeviseId = new DataAccessFieldDescription(this, "DeviseId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueAffectationReglement et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueAffectationReglement : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription AffectationId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription MontantEscompte;
        public readonly DataAccessFieldDescription MontantTropPeuRegle;
        public readonly DataAccessFieldDescription ReglementId;

        public CFGIPVueAffectationReglement()
            : base("CFGIP", "VueAffectationReglement")
        {
            AffectationId = new DataAccessFieldDescription(this, "AffectationId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            MontantEscompte = new DataAccessFieldDescription(this, "MontantEscompte");
            MontantTropPeuRegle = new DataAccessFieldDescription(this, "MontantTropPeuRegle");
            ReglementId = new DataAccessFieldDescription(this, "ReglementId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueAssociationEntrepriseV2 et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueAssociationEntrepriseV2 : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DateEntree;
        public readonly DataAccessFieldDescription DateSortie;
        public readonly DataAccessFieldDescription DepartementAffiliationId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription EstDirigeantNonAssocie;
        public readonly DataAccessFieldDescription FonctionInterlocuteurId;
        public readonly DataAccessFieldDescription PartenaireMSAId;
        public readonly DataAccessFieldDescription ParticipeAExploitation;
        public readonly DataAccessFieldDescription TiersId;
        public readonly DataAccessFieldDescription TypeAffiliationCode;

        public CFGIPVueAssociationEntrepriseV2()
            : base("CFGIP", "VueAssociationEntrepriseV2")
        {
            DateEntree = new DataAccessFieldDescription(this, "DateEntree");
            DateSortie = new DataAccessFieldDescription(this, "DateSortie");
            DepartementAffiliationId = new DataAccessFieldDescription(this, "DepartementAffiliationId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            EstDirigeantNonAssocie = new DataAccessFieldDescription(this, "EstDirigeantNonAssocie");
            FonctionInterlocuteurId = new DataAccessFieldDescription(this, "FonctionInterlocuteurId");
            PartenaireMSAId = new DataAccessFieldDescription(this, "PartenaireMSAId");
            ParticipeAExploitation = new DataAccessFieldDescription(this, "ParticipeAExploitation");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
            TypeAffiliationCode = new DataAccessFieldDescription(this, "TypeAffiliationCode");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueAvoir et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueAvoir : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ClientTiersId;
        public readonly DataAccessFieldDescription Date;
        public readonly DataAccessFieldDescription DeviseId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Montant;
        public readonly DataAccessFieldDescription Reference;

        public CFGIPVueAvoir()
            : base("CFGIP", "VueAvoir")
        {
            ClientTiersId = new DataAccessFieldDescription(this, "ClientTiersId");
            Date = new DataAccessFieldDescription(this, "Date");
            DeviseId = new DataAccessFieldDescription(this, "DeviseId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            Id = new DataAccessFieldDescription(this, "Id");
            Montant = new DataAccessFieldDescription(this, "Montant");
            Reference = new DataAccessFieldDescription(this, "Reference");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueBordereauReglement et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueBordereauReglement : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Date;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EstComptabilise;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Numero;
        public readonly DataAccessFieldDescription Reference;

        public CFGIPVueBordereauReglement()
            : base("CFGIP", "VueBordereauReglement")
        {
            Date = new DataAccessFieldDescription(this, "Date");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EstComptabilise = new DataAccessFieldDescription(this, "EstComptabilise");
            Id = new DataAccessFieldDescription(this, "Id");
            Numero = new DataAccessFieldDescription(this, "Numero");
            Reference = new DataAccessFieldDescription(this, "Reference");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueCategorieJuridique et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueCategorieJuridique : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription CodeInsee;
        public readonly DataAccessFieldDescription LibelleCourt;
        public readonly DataAccessFieldDescription LibelleLong;

        public CFGIPVueCategorieJuridique()
            : base("CFGIP", "VueCategorieJuridique")
        {
            CodeInsee = new DataAccessFieldDescription(this, "CodeInsee");
            LibelleCourt = new DataAccessFieldDescription(this, "LibelleCourt");
            LibelleLong = new DataAccessFieldDescription(this, "LibelleLong");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueCategorieRevenu et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueCategorieRevenu : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Libelle;

        public CFGIPVueCategorieRevenu()
            : base("CFGIP", "VueCategorieRevenu")
        {
            Id = new DataAccessFieldDescription(this, "Id");
            Libelle = new DataAccessFieldDescription(this, "Libelle");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueCategorieService et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueCategorieService : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Libelle;

        public CFGIPVueCategorieService()
            : base("CFGIP", "VueCategorieService")
        {
            Code = new DataAccessFieldDescription(this, "Code");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Id = new DataAccessFieldDescription(this, "Id");
            Libelle = new DataAccessFieldDescription(this, "Libelle");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueClient et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueClient : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ARelancer;
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription NumeroCompte;
        public readonly DataAccessFieldDescription PerimetreId;
        public readonly DataAccessFieldDescription TiersId;
        public readonly DataAccessFieldDescription VisibleDansLesListes;

        public CFGIPVueClient()
            : base("CFGIP", "VueClient")
        {
            ARelancer = new DataAccessFieldDescription(this, "ARelancer");
            Code = new DataAccessFieldDescription(this, "Code");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            NumeroCompte = new DataAccessFieldDescription(this, "NumeroCompte");
            PerimetreId = new DataAccessFieldDescription(this, "PerimetreId");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
            VisibleDansLesListes = new DataAccessFieldDescription(this, "VisibleDansLesListes");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueClientCommentaire et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueClientCommentaire : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ClientTiersId;
        public readonly DataAccessFieldDescription Commentaire;
        public readonly DataAccessFieldDescription DomaineId;

        public CFGIPVueClientCommentaire()
            : base("CFGIP", "VueClientCommentaire")
        {
            ClientTiersId = new DataAccessFieldDescription(this, "ClientTiersId");
            Commentaire = new DataAccessFieldDescription(this, "Commentaire");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueClientCompte et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueClientCompte : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ClientTiersId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription NumeroCompte;

        public CFGIPVueClientCompte()
            : base("CFGIP", "VueClientCompte")
        {
            ClientTiersId = new DataAccessFieldDescription(this, "ClientTiersId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            NumeroCompte = new DataAccessFieldDescription(this, "NumeroCompte");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueCodeActivite et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueCodeActivite : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Libelle;

        public CFGIPVueCodeActivite()
            : base("CFGIP", "VueCodeActivite")
        {
            Code = new DataAccessFieldDescription(this, "Code");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Id = new DataAccessFieldDescription(this, "Id");
            Libelle = new DataAccessFieldDescription(this, "Libelle");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueCodeCPF et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueCodeCPF : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Libelle;

        public CFGIPVueCodeCPF()
            : base("CFGIP", "VueCodeCPF")
        {
            Id = new DataAccessFieldDescription(this, "Id");
            Libelle = new DataAccessFieldDescription(this, "Libelle");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueCodeNAFU et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueCodeNAFU : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription BA;
        public readonly DataAccessFieldDescription BIC;
        public readonly DataAccessFieldDescription BNC;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Libelle;

        public CFGIPVueCodeNAFU()
            : base("CFGIP", "VueCodeNAFU")
        {
            BA = new DataAccessFieldDescription(this, "BA");
            BIC = new DataAccessFieldDescription(this, "BIC");
            BNC = new DataAccessFieldDescription(this, "BNC");
            Id = new DataAccessFieldDescription(this, "Id");
            Libelle = new DataAccessFieldDescription(this, "Libelle");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueCodeNaf et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueCodeNaf : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Libelle;

        public CFGIPVueCodeNaf()
            : base("CFGIP", "VueCodeNaf")
        {
            Id = new DataAccessFieldDescription(this, "Id");
            Libelle = new DataAccessFieldDescription(this, "Libelle");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueCollaborateur et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueCollaborateur : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EmailExpediteurNom;
        public readonly DataAccessFieldDescription EmailExpediteurTelephone;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription PerimetreId;

        public CFGIPVueCollaborateur()
            : base("CFGIP", "VueCollaborateur")
        {
            Code = new DataAccessFieldDescription(this, "Code");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EmailExpediteurNom = new DataAccessFieldDescription(this, "EmailExpediteurNom");
            EmailExpediteurTelephone = new DataAccessFieldDescription(this, "EmailExpediteurTelephone");
            Id = new DataAccessFieldDescription(this, "Id");
            PerimetreId = new DataAccessFieldDescription(this, "PerimetreId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueCollaborateurCommentaire et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueCollaborateurCommentaire : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription CollaborateurPersonnePhysiqueTiersId;
        public readonly DataAccessFieldDescription Commentaire;
        public readonly DataAccessFieldDescription DomaineId;

        public CFGIPVueCollaborateurCommentaire()
            : base("CFGIP", "VueCollaborateurCommentaire")
        {
            CollaborateurPersonnePhysiqueTiersId = new DataAccessFieldDescription(this, "CollaborateurPersonnePhysiqueTiersId");
            Commentaire = new DataAccessFieldDescription(this, "Commentaire");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueCommune et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueCommune : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription CodeInsee;
        public readonly DataAccessFieldDescription CodePostal;
        public readonly DataAccessFieldDescription DepartementId;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription IdPoint;
        public readonly DataAccessFieldDescription Nom;

        public CFGIPVueCommune()
            : base("CFGIP", "VueCommune")
        {
            CodeInsee = new DataAccessFieldDescription(this, "CodeInsee");
            CodePostal = new DataAccessFieldDescription(this, "CodePostal");
            DepartementId = new DataAccessFieldDescription(this, "DepartementId");
            Id = new DataAccessFieldDescription(this, "Id");
            IdPoint = new DataAccessFieldDescription(this, "IdPoint");
            Nom = new DataAccessFieldDescription(this, "Nom");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueBanque (annuaire des guichets bancaires) et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueBanque : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription CodeBanque;
        public readonly DataAccessFieldDescription CodeBic;
        public readonly DataAccessFieldDescription CodeGuichet;
        public readonly DataAccessFieldDescription Libelle;

        public CFGIPVueBanque()
            : base("CFGIP", "VueBanque")
        {
            CodeBanque = new DataAccessFieldDescription(this, "CodeBanque");
            CodeBic = new DataAccessFieldDescription(this, "CodeBic");
            CodeGuichet = new DataAccessFieldDescription(this, "CodeGuichet");
            Libelle = new DataAccessFieldDescription(this, "Libelle");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueCompteBancaire et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueCompteBancaire : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription CleRib;
        public readonly DataAccessFieldDescription CodeBanque;
        public readonly DataAccessFieldDescription CodeBic;
        public readonly DataAccessFieldDescription CodeGuichet;
        public readonly DataAccessFieldDescription DateCloture;
        public readonly DataAccessFieldDescription DateDesactivation;
        public readonly DataAccessFieldDescription Domiciliation;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EstDefaut;
        public readonly DataAccessFieldDescription Iban;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Libelle;
        public readonly DataAccessFieldDescription NormeSEPA;
        public readonly DataAccessFieldDescription NumeroCompte;
        public readonly DataAccessFieldDescription NumeroContrat;
        public readonly DataAccessFieldDescription Pays;
        public readonly DataAccessFieldDescription TiersId;
        public readonly DataAccessFieldDescription Titulaire;

        public CFGIPVueCompteBancaire()
            : base("CFGIP", "VueCompteBancaire")
        {
            CleRib = new DataAccessFieldDescription(this, "CleRib");
            CodeBanque = new DataAccessFieldDescription(this, "CodeBanque");
            CodeBic = new DataAccessFieldDescription(this, "CodeBic");
            CodeGuichet = new DataAccessFieldDescription(this, "CodeGuichet");
            DateCloture = new DataAccessFieldDescription(this, "DateCloture");
            DateDesactivation = new DataAccessFieldDescription(this, "DateDesactivation");
            Domiciliation = new DataAccessFieldDescription(this, "Domiciliation");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EstDefaut = new DataAccessFieldDescription(this, "EstDefaut");
            Iban = new DataAccessFieldDescription(this, "Iban");
            Id = new DataAccessFieldDescription(this, "Id");
            Libelle = new DataAccessFieldDescription(this, "Libelle");
            NormeSEPA = new DataAccessFieldDescription(this, "NormeSEPA");
            NumeroCompte = new DataAccessFieldDescription(this, "NumeroCompte");
            NumeroContrat = new DataAccessFieldDescription(this, "NumeroContrat");
            Pays = new DataAccessFieldDescription(this, "Pays");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
            Titulaire = new DataAccessFieldDescription(this, "Titulaire");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueContactTiers et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueContactTiers : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Actif;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription FonctionInterlocuteurId;
        public readonly DataAccessFieldDescription PersonnePhysiqueTiersId;
        public readonly DataAccessFieldDescription TiersId;

        public CFGIPVueContactTiers()
            : base("CFGIP", "VueContactTiers")
        {
            Actif = new DataAccessFieldDescription(this, "Actif");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            FonctionInterlocuteurId = new DataAccessFieldDescription(this, "FonctionInterlocuteurId");
            PersonnePhysiqueTiersId = new DataAccessFieldDescription(this, "PersonnePhysiqueTiersId");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueConvention et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueConvention : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DateDebut;
        public readonly DataAccessFieldDescription DateFin;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription PartenaireEntrepriseTiersId;
        public readonly DataAccessFieldDescription TiersId;
        public readonly DataAccessFieldDescription TypeConventionId;

        public CFGIPVueConvention()
            : base("CFGIP", "VueConvention")
        {
            DateDebut = new DataAccessFieldDescription(this, "DateDebut");
            DateFin = new DataAccessFieldDescription(this, "DateFin");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            PartenaireEntrepriseTiersId = new DataAccessFieldDescription(this, "PartenaireEntrepriseTiersId");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
            TypeConventionId = new DataAccessFieldDescription(this, "TypeConventionId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueCooperateur et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueCooperateur : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription Commentaire;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription ListeNumeroCompte;
        public readonly DataAccessFieldDescription PerimetreId;
        public readonly DataAccessFieldDescription TiersId;

        public CFGIPVueCooperateur()
            : base("CFGIP", "VueCooperateur")
        {
            Code = new DataAccessFieldDescription(this, "Code");
            Commentaire = new DataAccessFieldDescription(this, "Commentaire");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            ListeNumeroCompte = new DataAccessFieldDescription(this, "ListeNumeroCompte");
            PerimetreId = new DataAccessFieldDescription(this, "PerimetreId");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueCooperateurCommentaire et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueCooperateurCommentaire : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Commentaire;
        public readonly DataAccessFieldDescription CooperateurTiersId;
        public readonly DataAccessFieldDescription DomaineId;

        public CFGIPVueCooperateurCommentaire()
            : base("CFGIP", "VueCooperateurCommentaire")
        {
            Commentaire = new DataAccessFieldDescription(this, "Commentaire");
            CooperateurTiersId = new DataAccessFieldDescription(this, "CooperateurTiersId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueCooperateurCompte et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueCooperateurCompte : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription CooperateurTiersId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription NumeroCompte;

        public CFGIPVueCooperateurCompte()
            : base("CFGIP", "VueCooperateurCompte")
        {
            CooperateurTiersId = new DataAccessFieldDescription(this, "CooperateurTiersId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            NumeroCompte = new DataAccessFieldDescription(this, "NumeroCompte");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueCoordonnees et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueCoordonnees : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Email;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription SiteWeb;
        public readonly DataAccessFieldDescription TelephoneFax;
        public readonly DataAccessFieldDescription TelephoneFixe;
        public readonly DataAccessFieldDescription TelephonePortable;

        public CFGIPVueCoordonnees()
            : base("CFGIP", "VueCoordonnees")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Email = new DataAccessFieldDescription(this, "Email");
            Id = new DataAccessFieldDescription(this, "Id");
            SiteWeb = new DataAccessFieldDescription(this, "SiteWeb");
            TelephoneFax = new DataAccessFieldDescription(this, "TelephoneFax");
            TelephoneFixe = new DataAccessFieldDescription(this, "TelephoneFixe");
            TelephonePortable = new DataAccessFieldDescription(this, "TelephonePortable");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueDepartement et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueDepartement : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Nom;

        public CFGIPVueDepartement()
            : base("CFGIP", "VueDepartement")
        {
            Id = new DataAccessFieldDescription(this, "Id");
            Nom = new DataAccessFieldDescription(this, "Nom");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueDevise et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueDevise : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ArrondiPU;
        public readonly DataAccessFieldDescription CurrencyId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription PrecisionPU;
        public readonly DataAccessFieldDescription Symbole;

        public CFGIPVueDevise()
            : base("CFGIP", "VueDevise")
        {
            ArrondiPU = new DataAccessFieldDescription(this, "ArrondiPU");
            CurrencyId = new DataAccessFieldDescription(this, "CurrencyId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            PrecisionPU = new DataAccessFieldDescription(this, "PrecisionPU");
            Symbole = new DataAccessFieldDescription(this, "Symbole");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueDossier et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueDossier : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;

        public CFGIPVueDossier()
            : base("CFGIP", "VueDossier")
        {
            Code = new DataAccessFieldDescription(this, "Code");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueDossierApplication et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueDossierApplication : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ApplicationId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription DossierEntrepriseTiersId;

        public CFGIPVueDossierApplication()
            : base("CFGIP", "VueDossierApplication")
        {
            ApplicationId = new DataAccessFieldDescription(this, "ApplicationId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            DossierEntrepriseTiersId = new DataAccessFieldDescription(this, "DossierEntrepriseTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueEcheancePiece et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueEcheancePiece : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Date;
        public readonly DataAccessFieldDescription DeviseId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Montant;
        public readonly DataAccessFieldDescription MontantDevise;
        public readonly DataAccessFieldDescription NoPiece;
        public readonly DataAccessFieldDescription Ordre;
        public readonly DataAccessFieldDescription TiersId;
        public readonly DataAccessFieldDescription TypeReglementId;

        public CFGIPVueEcheancePiece()
            : base("CFGIP", "VueEcheancePiece")
        {
            Date = new DataAccessFieldDescription(this, "Date");
            DeviseId = new DataAccessFieldDescription(this, "DeviseId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            Id = new DataAccessFieldDescription(this, "Id");
            Montant = new DataAccessFieldDescription(this, "Montant");
            MontantDevise = new DataAccessFieldDescription(this, "MontantDevise");
            NoPiece = new DataAccessFieldDescription(this, "NoPiece");
            Ordre = new DataAccessFieldDescription(this, "Ordre");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
            TypeReglementId = new DataAccessFieldDescription(this, "TypeReglementId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueEntrepriseAccesModuleComptaCollaboratif et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueEntrepriseAccesModuleComptaCollaboratif : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription Module;
        public readonly DataAccessFieldDescription TypeAcces;

        public CFGIPVueEntrepriseAccesModuleComptaCollaboratif()
            : base("CFGIP", "VueEntrepriseAccesModuleComptaCollaboratif")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            Module = new DataAccessFieldDescription(this, "Module");
            TypeAcces = new DataAccessFieldDescription(this, "TypeAcces");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueEntrepriseDescription et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueEntrepriseDescription : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ADate;
        public readonly DataAccessFieldDescription AssocieAdresseCorrespondanceId;
        public readonly DataAccessFieldDescription CategorieJuridiqueCodeInsee;
        public readonly DataAccessFieldDescription CategorieRevenuId;
        public readonly DataAccessFieldDescription CodeCpfId;
        public readonly DataAccessFieldDescription CodeNAFUId;
        public readonly DataAccessFieldDescription CodeNafId;
        public readonly DataAccessFieldDescription CorrespondanceId;
        public readonly DataAccessFieldDescription Denomination;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription LibelleActivite;
        public readonly DataAccessFieldDescription MontantCapital;
        public readonly DataAccessFieldDescription NbPartsSociales;
        public readonly DataAccessFieldDescription Nom;
        public readonly DataAccessFieldDescription NomCommercial;
        public readonly DataAccessFieldDescription Prenom;
        public readonly DataAccessFieldDescription RegimeFiscalId;
        public readonly DataAccessFieldDescription SiegeSocialId;
        public readonly DataAccessFieldDescription TitreId;
        public readonly DataAccessFieldDescription TypeAdresseCorrespondanceId;
        public readonly DataAccessFieldDescription TypeEntreprise;

        public CFGIPVueEntrepriseDescription()
            : base("CFGIP", "VueEntrepriseDescription")
        {
            ADate = new DataAccessFieldDescription(this, "ADate");
            AssocieAdresseCorrespondanceId = new DataAccessFieldDescription(this, "AssocieAdresseCorrespondanceId");
            CategorieJuridiqueCodeInsee = new DataAccessFieldDescription(this, "CategorieJuridiqueCodeInsee");
            CategorieRevenuId = new DataAccessFieldDescription(this, "CategorieRevenuId");
            CodeCpfId = new DataAccessFieldDescription(this, "CodeCpfId");
            CodeNAFUId = new DataAccessFieldDescription(this, "CodeNAFUId");
            CodeNafId = new DataAccessFieldDescription(this, "CodeNafId");
            CorrespondanceId = new DataAccessFieldDescription(this, "CorrespondanceId");
            Denomination = new DataAccessFieldDescription(this, "Denomination");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            LibelleActivite = new DataAccessFieldDescription(this, "LibelleActivite");
            MontantCapital = new DataAccessFieldDescription(this, "MontantCapital");
            NbPartsSociales = new DataAccessFieldDescription(this, "NbPartsSociales");
            Nom = new DataAccessFieldDescription(this, "Nom");
            NomCommercial = new DataAccessFieldDescription(this, "NomCommercial");
            Prenom = new DataAccessFieldDescription(this, "Prenom");
            RegimeFiscalId = new DataAccessFieldDescription(this, "RegimeFiscalId");
            SiegeSocialId = new DataAccessFieldDescription(this, "SiegeSocialId");
            TitreId = new DataAccessFieldDescription(this, "TitreId");
            TypeAdresseCorrespondanceId = new DataAccessFieldDescription(this, "TypeAdresseCorrespondanceId");
            TypeEntreprise = new DataAccessFieldDescription(this, "TypeEntreprise");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueEntrepriseDescriptionInfosComptables et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueEntrepriseDescriptionInfosComptables : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseDescriptionADate;
        public readonly DataAccessFieldDescription EntrepriseDescriptionEntrepriseTiersId;
        public readonly DataAccessFieldDescription EstLieElrenex;

        public CFGIPVueEntrepriseDescriptionInfosComptables()
            : base("CFGIP", "VueEntrepriseDescriptionInfosComptables")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseDescriptionADate = new DataAccessFieldDescription(this, "EntrepriseDescriptionADate");
            EntrepriseDescriptionEntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseDescriptionEntrepriseTiersId");
            EstLieElrenex = new DataAccessFieldDescription(this, "EstLieElrenex");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueEntrepriseDescriptionInfosComptablesV2 et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueEntrepriseDescriptionInfosComptablesV2 : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription CategorieServiceId;
        public readonly DataAccessFieldDescription CodeActiviteId;
        public readonly DataAccessFieldDescription ComptabiliteTenueId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseDescriptionADate;
        public readonly DataAccessFieldDescription EntrepriseDescriptionEntrepriseTiersId;
        public readonly DataAccessFieldDescription EstBlocageAccesDossier;
        public readonly DataAccessFieldDescription EstDossierDeTest;
        public readonly DataAccessFieldDescription EstDossierEnRepriseBalance;
        public readonly DataAccessFieldDescription EstGestionDevise;
        public readonly DataAccessFieldDescription EstLieElrenex;
        public readonly DataAccessFieldDescription EstTenuSurTortalia;
        public readonly DataAccessFieldDescription EstTransferablePosteServeur;
        public readonly DataAccessFieldDescription LibelleDossierTortalia;
        public readonly DataAccessFieldDescription ModeTenueComptabiliteId;
        public readonly DataAccessFieldDescription MotDePasse;
        public readonly DataAccessFieldDescription QualificationRelevesBancaires;
        public readonly DataAccessFieldDescription RelevesBancairesClientAutonome;
        public readonly DataAccessFieldDescription RelevesCaisse;
        public readonly DataAccessFieldDescription TypeComptabiliteClientId;
        public readonly DataAccessFieldDescription TypeCynebexNiveauId;
        public readonly DataAccessFieldDescription TypeDossierId;
        public readonly DataAccessFieldDescription TypeFacturationClientId;
        public readonly DataAccessFieldDescription TypeFacturationElectroniqueClientId;

        public CFGIPVueEntrepriseDescriptionInfosComptablesV2()
            : base("CFGIP", "VueEntrepriseDescriptionInfosComptablesV2")
        {
            CategorieServiceId = new DataAccessFieldDescription(this, "CategorieServiceId");
            CodeActiviteId = new DataAccessFieldDescription(this, "CodeActiviteId");
            ComptabiliteTenueId = new DataAccessFieldDescription(this, "ComptabiliteTenueId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseDescriptionADate = new DataAccessFieldDescription(this, "EntrepriseDescriptionADate");
            EntrepriseDescriptionEntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseDescriptionEntrepriseTiersId");
            EstBlocageAccesDossier = new DataAccessFieldDescription(this, "EstBlocageAccesDossier");
            EstDossierDeTest = new DataAccessFieldDescription(this, "EstDossierDeTest");
            EstDossierEnRepriseBalance = new DataAccessFieldDescription(this, "EstDossierEnRepriseBalance");
            EstGestionDevise = new DataAccessFieldDescription(this, "EstGestionDevise");
            EstLieElrenex = new DataAccessFieldDescription(this, "EstLieElrenex");
            EstTenuSurTortalia = new DataAccessFieldDescription(this, "EstTenuSurTortalia");
            EstTransferablePosteServeur = new DataAccessFieldDescription(this, "EstTransferablePosteServeur");
            LibelleDossierTortalia = new DataAccessFieldDescription(this, "LibelleDossierTortalia");
            ModeTenueComptabiliteId = new DataAccessFieldDescription(this, "ModeTenueComptabiliteId");
            MotDePasse = new DataAccessFieldDescription(this, "MotDePasse");
            QualificationRelevesBancaires = new DataAccessFieldDescription(this, "QualificationRelevesBancaires");
            RelevesBancairesClientAutonome = new DataAccessFieldDescription(this, "RelevesBancairesClientAutonome");
            RelevesCaisse = new DataAccessFieldDescription(this, "RelevesCaisse");
            TypeComptabiliteClientId = new DataAccessFieldDescription(this, "TypeComptabiliteClientId");
            TypeCynebexNiveauId = new DataAccessFieldDescription(this, "TypeCynebexNiveauId");
            TypeDossierId = new DataAccessFieldDescription(this, "TypeDossierId");
            TypeFacturationClientId = new DataAccessFieldDescription(this, "TypeFacturationClientId");
            TypeFacturationElectroniqueClientId = new DataAccessFieldDescription(this, "TypeFacturationElectroniqueClientId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueEntrepriseDescriptionInfosFiscalesV2 et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueEntrepriseDescriptionInfosFiscalesV2 : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Cle;
        public readonly DataAccessFieldDescription CodeCDI;
        public readonly DataAccessFieldDescription CodeServiceImpots;
        public readonly DataAccessFieldDescription DateEntreeGroupe;
        public readonly DataAccessFieldDescription DatePassageReel;
        public readonly DataAccessFieldDescription DateSortieGroupe;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseDescriptionADate;
        public readonly DataAccessFieldDescription EntrepriseDescriptionEntrepriseTiersId;
        public readonly DataAccessFieldDescription EstEntrepriseRelevantDGE;
        public readonly DataAccessFieldDescription EstIntegrationFiscaleActive;
        public readonly DataAccessFieldDescription EstSoumisIS;
        public readonly DataAccessFieldDescription NumeroDeDossier;
        public readonly DataAccessFieldDescription OptionRegimeFiscalId;
        public readonly DataAccessFieldDescription PerimetreIntegrationFiscaleId;
        public readonly DataAccessFieldDescription RegimeFiscalTVACode;
        public readonly DataAccessFieldDescription SIE;

        public CFGIPVueEntrepriseDescriptionInfosFiscalesV2()
            : base("CFGIP", "VueEntrepriseDescriptionInfosFiscalesV2")
        {
            Cle = new DataAccessFieldDescription(this, "Cle");
            CodeCDI = new DataAccessFieldDescription(this, "CodeCDI");
            CodeServiceImpots = new DataAccessFieldDescription(this, "CodeServiceImpots");
            DateEntreeGroupe = new DataAccessFieldDescription(this, "DateEntreeGroupe");
            DatePassageReel = new DataAccessFieldDescription(this, "DatePassageReel");
            DateSortieGroupe = new DataAccessFieldDescription(this, "DateSortieGroupe");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseDescriptionADate = new DataAccessFieldDescription(this, "EntrepriseDescriptionADate");
            EntrepriseDescriptionEntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseDescriptionEntrepriseTiersId");
            EstEntrepriseRelevantDGE = new DataAccessFieldDescription(this, "EstEntrepriseRelevantDGE");
            EstIntegrationFiscaleActive = new DataAccessFieldDescription(this, "EstIntegrationFiscaleActive");
            EstSoumisIS = new DataAccessFieldDescription(this, "EstSoumisIS");
            NumeroDeDossier = new DataAccessFieldDescription(this, "NumeroDeDossier");
            OptionRegimeFiscalId = new DataAccessFieldDescription(this, "OptionRegimeFiscalId");
            PerimetreIntegrationFiscaleId = new DataAccessFieldDescription(this, "PerimetreIntegrationFiscaleId");
            RegimeFiscalTVACode = new DataAccessFieldDescription(this, "RegimeFiscalTVACode");
            SIE = new DataAccessFieldDescription(this, "SIE");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueEntrepriseDescriptionInfosJuridiques et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueEntrepriseDescriptionInfosJuridiques : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DateCession;
        public readonly DataAccessFieldDescription DateDebutActivite;
        public readonly DataAccessFieldDescription DateFinActivite;
        public readonly DataAccessFieldDescription DateOuvertureProcedure;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription DureeVie;
        public readonly DataAccessFieldDescription EntrepriseDescriptionADate;
        public readonly DataAccessFieldDescription EntrepriseDescriptionEntrepriseTiersId;
        public readonly DataAccessFieldDescription EstPartsSocialesDemembrees;
        public readonly DataAccessFieldDescription NatureProcedureId;

        public CFGIPVueEntrepriseDescriptionInfosJuridiques()
            : base("CFGIP", "VueEntrepriseDescriptionInfosJuridiques")
        {
            DateCession = new DataAccessFieldDescription(this, "DateCession");
            DateDebutActivite = new DataAccessFieldDescription(this, "DateDebutActivite");
            DateFinActivite = new DataAccessFieldDescription(this, "DateFinActivite");
            DateOuvertureProcedure = new DataAccessFieldDescription(this, "DateOuvertureProcedure");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            DureeVie = new DataAccessFieldDescription(this, "DureeVie");
            EntrepriseDescriptionADate = new DataAccessFieldDescription(this, "EntrepriseDescriptionADate");
            EntrepriseDescriptionEntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseDescriptionEntrepriseTiersId");
            EstPartsSocialesDemembrees = new DataAccessFieldDescription(this, "EstPartsSocialesDemembrees");
            NatureProcedureId = new DataAccessFieldDescription(this, "NatureProcedureId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueEntrepriseDescriptionInfosSociales et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueEntrepriseDescriptionInfosSociales : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseDescriptionADate;
        public readonly DataAccessFieldDescription EntrepriseDescriptionEntrepriseTiersId;
        public readonly DataAccessFieldDescription EstTenuSurIsapaye;

        public CFGIPVueEntrepriseDescriptionInfosSociales()
            : base("CFGIP", "VueEntrepriseDescriptionInfosSociales")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseDescriptionADate = new DataAccessFieldDescription(this, "EntrepriseDescriptionADate");
            EntrepriseDescriptionEntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseDescriptionEntrepriseTiersId");
            EstTenuSurIsapaye = new DataAccessFieldDescription(this, "EstTenuSurIsapaye");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueEntrepriseDescriptionInfosTVA et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueEntrepriseDescriptionInfosTVA : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription AssujetissementDateDebut;
        public readonly DataAccessFieldDescription AssujetissementDateFin;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseDescriptionADate;
        public readonly DataAccessFieldDescription EntrepriseDescriptionEntrepriseTiersId;
        public readonly DataAccessFieldDescription EstApplicationProrataDeductionTVA;
        public readonly DataAccessFieldDescription ExigibiliteDateDebut;
        public readonly DataAccessFieldDescription ExigibiliteDateFin;
        public readonly DataAccessFieldDescription ExigibiliteTVAId;
        public readonly DataAccessFieldDescription InformationAssujetissementId;
        public readonly DataAccessFieldDescription JourLimiteDepot;
        public readonly DataAccessFieldDescription OptionAssujetissementId;
        public readonly DataAccessFieldDescription OptionExigibiliteId;
        public readonly DataAccessFieldDescription OptionPeriodiciteId;
        public readonly DataAccessFieldDescription OptionRegimeDeclarationTVA;
        public readonly DataAccessFieldDescription PeriodiciteDateDebut;
        public readonly DataAccessFieldDescription PeriodiciteDateFin;
        public readonly DataAccessFieldDescription PeriodiciteTVAId;
        public readonly DataAccessFieldDescription RealisationDeclarationTVAId;
        public readonly DataAccessFieldDescription RegimeDeclarationTVADateDebut;
        public readonly DataAccessFieldDescription RegimeDeclarationTVADateFin;
        public readonly DataAccessFieldDescription RegimeDeclarationTVAId;
        public readonly DataAccessFieldDescription TypeDeclarationTVAId;

        public CFGIPVueEntrepriseDescriptionInfosTVA()
            : base("CFGIP", "VueEntrepriseDescriptionInfosTVA")
        {
            AssujetissementDateDebut = new DataAccessFieldDescription(this, "AssujetissementDateDebut");
            AssujetissementDateFin = new DataAccessFieldDescription(this, "AssujetissementDateFin");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseDescriptionADate = new DataAccessFieldDescription(this, "EntrepriseDescriptionADate");
            EntrepriseDescriptionEntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseDescriptionEntrepriseTiersId");
            EstApplicationProrataDeductionTVA = new DataAccessFieldDescription(this, "EstApplicationProrataDeductionTVA");
            ExigibiliteDateDebut = new DataAccessFieldDescription(this, "ExigibiliteDateDebut");
            ExigibiliteDateFin = new DataAccessFieldDescription(this, "ExigibiliteDateFin");
            ExigibiliteTVAId = new DataAccessFieldDescription(this, "ExigibiliteTVAId");
            InformationAssujetissementId = new DataAccessFieldDescription(this, "InformationAssujetissementId");
            JourLimiteDepot = new DataAccessFieldDescription(this, "JourLimiteDepot");
            OptionAssujetissementId = new DataAccessFieldDescription(this, "OptionAssujetissementId");
            OptionExigibiliteId = new DataAccessFieldDescription(this, "OptionExigibiliteId");
            OptionPeriodiciteId = new DataAccessFieldDescription(this, "OptionPeriodiciteId");
            OptionRegimeDeclarationTVA = new DataAccessFieldDescription(this, "OptionRegimeDeclarationTVA");
            PeriodiciteDateDebut = new DataAccessFieldDescription(this, "PeriodiciteDateDebut");
            PeriodiciteDateFin = new DataAccessFieldDescription(this, "PeriodiciteDateFin");
            PeriodiciteTVAId = new DataAccessFieldDescription(this, "PeriodiciteTVAId");
            RealisationDeclarationTVAId = new DataAccessFieldDescription(this, "RealisationDeclarationTVAId");
            RegimeDeclarationTVADateDebut = new DataAccessFieldDescription(this, "RegimeDeclarationTVADateDebut");
            RegimeDeclarationTVADateFin = new DataAccessFieldDescription(this, "RegimeDeclarationTVADateFin");
            RegimeDeclarationTVAId = new DataAccessFieldDescription(this, "RegimeDeclarationTVAId");
            TypeDeclarationTVAId = new DataAccessFieldDescription(this, "TypeDeclarationTVAId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueEntrepriseV2 et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueEntrepriseV2 : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription AssocieSignataireId;
        public readonly DataAccessFieldDescription CessationDate;
        public readonly DataAccessFieldDescription CreationDate;
        public readonly DataAccessFieldDescription DateInscriptionRCS;
        public readonly DataAccessFieldDescription DateInscriptionRM;
        public readonly DataAccessFieldDescription DateLiquidation;
        public readonly DataAccessFieldDescription DerniereDescriptionADate;
        public readonly DataAccessFieldDescription DerniereDescriptionEntrepriseId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Ics;
        public readonly DataAccessFieldDescription LieuInscriptionRCS;
        public readonly DataAccessFieldDescription LieuInscriptionRM;
        public readonly DataAccessFieldDescription MotifCreation;
        public readonly DataAccessFieldDescription NrFiscal;
        public readonly DataAccessFieldDescription NrNationalEmetteur;
        public readonly DataAccessFieldDescription NrRCS;
        public readonly DataAccessFieldDescription NrRM;
        public readonly DataAccessFieldDescription NrTvaIntracommunautaire;
        public readonly DataAccessFieldDescription Siren;
        public readonly DataAccessFieldDescription TiersId;

        public CFGIPVueEntrepriseV2()
            : base("CFGIP", "VueEntrepriseV2")
        {
            AssocieSignataireId = new DataAccessFieldDescription(this, "AssocieSignataireId");
            CessationDate = new DataAccessFieldDescription(this, "CessationDate");
            CreationDate = new DataAccessFieldDescription(this, "CreationDate");
            DateInscriptionRCS = new DataAccessFieldDescription(this, "DateInscriptionRCS");
            DateInscriptionRM = new DataAccessFieldDescription(this, "DateInscriptionRM");
            DateLiquidation = new DataAccessFieldDescription(this, "DateLiquidation");
            DerniereDescriptionADate = new DataAccessFieldDescription(this, "DerniereDescriptionADate");
            DerniereDescriptionEntrepriseId = new DataAccessFieldDescription(this, "DerniereDescriptionEntrepriseId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Ics = new DataAccessFieldDescription(this, "Ics");
            LieuInscriptionRCS = new DataAccessFieldDescription(this, "LieuInscriptionRCS");
            LieuInscriptionRM = new DataAccessFieldDescription(this, "LieuInscriptionRM");
            MotifCreation = new DataAccessFieldDescription(this, "MotifCreation");
            NrFiscal = new DataAccessFieldDescription(this, "NrFiscal");
            NrNationalEmetteur = new DataAccessFieldDescription(this, "NrNationalEmetteur");
            NrRCS = new DataAccessFieldDescription(this, "NrRCS");
            NrRM = new DataAccessFieldDescription(this, "NrRM");
            NrTvaIntracommunautaire = new DataAccessFieldDescription(this, "NrTvaIntracommunautaire");
            Siren = new DataAccessFieldDescription(this, "Siren");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueEtablissement et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueEtablissement : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription CessationDate;
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription CoordonneesId;
        public readonly DataAccessFieldDescription CreationDate;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Nic;

        public CFGIPVueEtablissement()
            : base("CFGIP", "VueEtablissement")
        {
            CessationDate = new DataAccessFieldDescription(this, "CessationDate");
            Code = new DataAccessFieldDescription(this, "Code");
            CoordonneesId = new DataAccessFieldDescription(this, "CoordonneesId");
            CreationDate = new DataAccessFieldDescription(this, "CreationDate");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Id = new DataAccessFieldDescription(this, "Id");
            Nic = new DataAccessFieldDescription(this, "Nic");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueEtablissementCompteBancaire et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueEtablissementCompteBancaire : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription CompteBancaireId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EtablissementId;

        public CFGIPVueEtablissementCompteBancaire()
            : base("CFGIP", "VueEtablissementCompteBancaire")
        {
            CompteBancaireId = new DataAccessFieldDescription(this, "CompteBancaireId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EtablissementId = new DataAccessFieldDescription(this, "EtablissementId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueEtablissementDescriptionV2 et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueEtablissementDescriptionV2 : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ADate;
        public readonly DataAccessFieldDescription AdresseId;
        public readonly DataAccessFieldDescription AssocieAdresseCorrespondanceTiersId;
        public readonly DataAccessFieldDescription AssujettiTaxeApprentissag;
        public readonly DataAccessFieldDescription AssujettiTaxeFormation;
        public readonly DataAccessFieldDescription AssujettiTva;
        public readonly DataAccessFieldDescription CodeCPFId;
        public readonly DataAccessFieldDescription CodeNafId;
        public readonly DataAccessFieldDescription CorrespondanceId;
        public readonly DataAccessFieldDescription Denomination;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EtablissementId;
        public readonly DataAccessFieldDescription IdentiqueEntreprise;
        public readonly DataAccessFieldDescription LibelleActivite;
        public readonly DataAccessFieldDescription NomCommercial;
        public readonly DataAccessFieldDescription PourcentageAssujettiTva;
        public readonly DataAccessFieldDescription TypeAdresseCorrespondanceId;

        public CFGIPVueEtablissementDescriptionV2()
            : base("CFGIP", "VueEtablissementDescriptionV2")
        {
            ADate = new DataAccessFieldDescription(this, "ADate");
            AdresseId = new DataAccessFieldDescription(this, "AdresseId");
            AssocieAdresseCorrespondanceTiersId = new DataAccessFieldDescription(this, "AssocieAdresseCorrespondanceTiersId");
            AssujettiTaxeApprentissag = new DataAccessFieldDescription(this, "AssujettiTaxeApprentissag");
            AssujettiTaxeFormation = new DataAccessFieldDescription(this, "AssujettiTaxeFormation");
            AssujettiTva = new DataAccessFieldDescription(this, "AssujettiTva");
            CodeCPFId = new DataAccessFieldDescription(this, "CodeCPFId");
            CodeNafId = new DataAccessFieldDescription(this, "CodeNafId");
            CorrespondanceId = new DataAccessFieldDescription(this, "CorrespondanceId");
            Denomination = new DataAccessFieldDescription(this, "Denomination");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EtablissementId = new DataAccessFieldDescription(this, "EtablissementId");
            IdentiqueEntreprise = new DataAccessFieldDescription(this, "IdentiqueEntreprise");
            LibelleActivite = new DataAccessFieldDescription(this, "LibelleActivite");
            NomCommercial = new DataAccessFieldDescription(this, "NomCommercial");
            PourcentageAssujettiTva = new DataAccessFieldDescription(this, "PourcentageAssujettiTva");
            TypeAdresseCorrespondanceId = new DataAccessFieldDescription(this, "TypeAdresseCorrespondanceId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueFonctionInterlocuteur et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueFonctionInterlocuteur : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Libelle;
        public readonly DataAccessFieldDescription TypeFonctionInterlocuteurCode;
        public readonly DataAccessFieldDescription VisibleDansLesListes;

        public CFGIPVueFonctionInterlocuteur()
            : base("CFGIP", "VueFonctionInterlocuteur")
        {
            Code = new DataAccessFieldDescription(this, "Code");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Id = new DataAccessFieldDescription(this, "Id");
            Libelle = new DataAccessFieldDescription(this, "Libelle");
            TypeFonctionInterlocuteurCode = new DataAccessFieldDescription(this, "TypeFonctionInterlocuteurCode");
            VisibleDansLesListes = new DataAccessFieldDescription(this, "VisibleDansLesListes");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueFournisseur et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueFournisseur : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription NumeroCompte;
        public readonly DataAccessFieldDescription PerimetreId;
        public readonly DataAccessFieldDescription Profession;
        public readonly DataAccessFieldDescription Reference;
        public readonly DataAccessFieldDescription TiersId;
        public readonly DataAccessFieldDescription VisibleDansLesListes;

        public CFGIPVueFournisseur()
            : base("CFGIP", "VueFournisseur")
        {
            Code = new DataAccessFieldDescription(this, "Code");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            NumeroCompte = new DataAccessFieldDescription(this, "NumeroCompte");
            PerimetreId = new DataAccessFieldDescription(this, "PerimetreId");
            Profession = new DataAccessFieldDescription(this, "Profession");
            Reference = new DataAccessFieldDescription(this, "Reference");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
            VisibleDansLesListes = new DataAccessFieldDescription(this, "VisibleDansLesListes");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueFournisseurCommentaire et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueFournisseurCommentaire : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Commentaire;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription FournisseurTiersId;

        public CFGIPVueFournisseurCommentaire()
            : base("CFGIP", "VueFournisseurCommentaire")
        {
            Commentaire = new DataAccessFieldDescription(this, "Commentaire");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            FournisseurTiersId = new DataAccessFieldDescription(this, "FournisseurTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueFournisseurCompte et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueFournisseurCompte : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription FournisseurTiersId;
        public readonly DataAccessFieldDescription NumeroCompte;

        public CFGIPVueFournisseurCompte()
            : base("CFGIP", "VueFournisseurCompte")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            FournisseurTiersId = new DataAccessFieldDescription(this, "FournisseurTiersId");
            NumeroCompte = new DataAccessFieldDescription(this, "NumeroCompte");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueLogo et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueLogo : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Flux;
        public readonly DataAccessFieldDescription Id;

        public CFGIPVueLogo()
            : base("CFGIP", "VueLogo")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Flux = new DataAccessFieldDescription(this, "Flux");
            Id = new DataAccessFieldDescription(this, "Id");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueMentionsLegales et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueMentionsLegales : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Contenu;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;

        public CFGIPVueMentionsLegales()
            : base("CFGIP", "VueMentionsLegales")
        {
            Contenu = new DataAccessFieldDescription(this, "Contenu");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueMessageEcranAccueilActionLog et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueMessageEcranAccueilActionLog : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ActionId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription UtilisateurId;

        public CFGIPVueMessageEcranAccueilActionLog()
            : base("CFGIP", "VueMessageEcranAccueilActionLog")
        {
            ActionId = new DataAccessFieldDescription(this, "ActionId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            UtilisateurId = new DataAccessFieldDescription(this, "UtilisateurId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueMessageEcranAccueilLog et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueMessageEcranAccueilLog : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ApplicationId;
        public readonly DataAccessFieldDescription DateLecture;
        public readonly DataAccessFieldDescription DateSuppression;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription MessageId;
        public readonly DataAccessFieldDescription UtilisateurId;

        public CFGIPVueMessageEcranAccueilLog()
            : base("CFGIP", "VueMessageEcranAccueilLog")
        {
            ApplicationId = new DataAccessFieldDescription(this, "ApplicationId");
            DateLecture = new DataAccessFieldDescription(this, "DateLecture");
            DateSuppression = new DataAccessFieldDescription(this, "DateSuppression");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            MessageId = new DataAccessFieldDescription(this, "MessageId");
            UtilisateurId = new DataAccessFieldDescription(this, "UtilisateurId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueModeReglement et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueModeReglement : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EstActif;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Libelle;
        public readonly DataAccessFieldDescription PerimetreId;
        public readonly DataAccessFieldDescription TypeReglementId;

        public CFGIPVueModeReglement()
            : base("CFGIP", "VueModeReglement")
        {
            Code = new DataAccessFieldDescription(this, "Code");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EstActif = new DataAccessFieldDescription(this, "EstActif");
            Id = new DataAccessFieldDescription(this, "Id");
            Libelle = new DataAccessFieldDescription(this, "Libelle");
            PerimetreId = new DataAccessFieldDescription(this, "PerimetreId");
            TypeReglementId = new DataAccessFieldDescription(this, "TypeReglementId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueModeleMail et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueModeleMail : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Contenu;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EstHtml;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Label;
        public readonly DataAccessFieldDescription ParDefaut;
        public readonly DataAccessFieldDescription Titre;

        public CFGIPVueModeleMail()
            : base("CFGIP", "VueModeleMail")
        {
            Contenu = new DataAccessFieldDescription(this, "Contenu");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EstHtml = new DataAccessFieldDescription(this, "EstHtml");
            Id = new DataAccessFieldDescription(this, "Id");
            Label = new DataAccessFieldDescription(this, "Label");
            ParDefaut = new DataAccessFieldDescription(this, "ParDefaut");
            Titre = new DataAccessFieldDescription(this, "Titre");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueMouvementFacture et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueMouvementFacture : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription AppMMtF;
        public readonly DataAccessFieldDescription Avanc;
        public readonly DataAccessFieldDescription AvancContp;
        public readonly DataAccessFieldDescription Clien;
        public readonly DataAccessFieldDescription Conversion;
        public readonly DataAccessFieldDescription CptBq;
        public readonly DataAccessFieldDescription DateTraitCpta;
        public readonly DataAccessFieldDescription Devise;
        public readonly DataAccessFieldDescription DocEn;
        public readonly DataAccessFieldDescription DocenContp;
        public readonly DataAccessFieldDescription Dt;
        public readonly DataAccessFieldDescription DtEch;
        public readonly DataAccessFieldDescription DtHExport;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription IdMvt1;
        public readonly DataAccessFieldDescription IdMvt2;
        public readonly DataAccessFieldDescription Mt;
        public readonly DataAccessFieldDescription MtEu;
        public readonly DataAccessFieldDescription MtMn;
        public readonly DataAccessFieldDescription NatMvtFa;
        public readonly DataAccessFieldDescription NrEch;
        public readonly DataAccessFieldDescription Numero;
        public readonly DataAccessFieldDescription Reglt;
        public readonly DataAccessFieldDescription Socie;
        public readonly DataAccessFieldDescription Supprime;
        public readonly DataAccessFieldDescription TypDoc;
        public readonly DataAccessFieldDescription TypDocContp;

        public CFGIPVueMouvementFacture()
            : base("CFGIP", "VueMouvementFacture")
        {
            AppMMtF = new DataAccessFieldDescription(this, "AppMMtF");
            Avanc = new DataAccessFieldDescription(this, "Avanc");
            AvancContp = new DataAccessFieldDescription(this, "AvancContp");
            Clien = new DataAccessFieldDescription(this, "Clien");
            Conversion = new DataAccessFieldDescription(this, "Conversion");
            CptBq = new DataAccessFieldDescription(this, "CptBq");
            DateTraitCpta = new DataAccessFieldDescription(this, "DateTraitCpta");
            Devise = new DataAccessFieldDescription(this, "Devise");
            DocEn = new DataAccessFieldDescription(this, "DocEn");
            DocenContp = new DataAccessFieldDescription(this, "DocenContp");
            Dt = new DataAccessFieldDescription(this, "Dt");
            DtEch = new DataAccessFieldDescription(this, "DtEch");
            DtHExport = new DataAccessFieldDescription(this, "DtHExport");
            Id = new DataAccessFieldDescription(this, "Id");
            IdMvt1 = new DataAccessFieldDescription(this, "IdMvt1");
            IdMvt2 = new DataAccessFieldDescription(this, "IdMvt2");
            Mt = new DataAccessFieldDescription(this, "Mt");
            MtEu = new DataAccessFieldDescription(this, "MtEu");
            MtMn = new DataAccessFieldDescription(this, "MtMn");
            NatMvtFa = new DataAccessFieldDescription(this, "NatMvtFa");
            NrEch = new DataAccessFieldDescription(this, "NrEch");
            Numero = new DataAccessFieldDescription(this, "Numero");
            Reglt = new DataAccessFieldDescription(this, "Reglt");
            Socie = new DataAccessFieldDescription(this, "Socie");
            Supprime = new DataAccessFieldDescription(this, "Supprime");
            TypDoc = new DataAccessFieldDescription(this, "TypDoc");
            TypDocContp = new DataAccessFieldDescription(this, "TypDocContp");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueOperationAvoir et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueOperationAvoir : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription AvoirId;
        public readonly DataAccessFieldDescription Date;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Montant;

        public CFGIPVueOperationAvoir()
            : base("CFGIP", "VueOperationAvoir")
        {
            AvoirId = new DataAccessFieldDescription(this, "AvoirId");
            Date = new DataAccessFieldDescription(this, "Date");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Id = new DataAccessFieldDescription(this, "Id");
            Montant = new DataAccessFieldDescription(this, "Montant");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueOperationAvoirExtraComptable et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueOperationAvoirExtraComptable : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DeviseId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription OperationAvoirId;

        public CFGIPVueOperationAvoirExtraComptable()
            : base("CFGIP", "VueOperationAvoirExtraComptable")
        {
            DeviseId = new DataAccessFieldDescription(this, "DeviseId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            OperationAvoirId = new DataAccessFieldDescription(this, "OperationAvoirId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueOperationAvoirRemboursement et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueOperationAvoirRemboursement : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription CompteBanque;
        public readonly DataAccessFieldDescription DeviseId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription EstAnnulation;
        public readonly DataAccessFieldDescription ModeReglementId;
        public readonly DataAccessFieldDescription MouvementCompteTiersODId;
        public readonly DataAccessFieldDescription OperationAvoirId;

        public CFGIPVueOperationAvoirRemboursement()
            : base("CFGIP", "VueOperationAvoirRemboursement")
        {
            CompteBanque = new DataAccessFieldDescription(this, "CompteBanque");
            DeviseId = new DataAccessFieldDescription(this, "DeviseId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            EstAnnulation = new DataAccessFieldDescription(this, "EstAnnulation");
            ModeReglementId = new DataAccessFieldDescription(this, "ModeReglementId");
            MouvementCompteTiersODId = new DataAccessFieldDescription(this, "MouvementCompteTiersODId");
            OperationAvoirId = new DataAccessFieldDescription(this, "OperationAvoirId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueParametre et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueParametre : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription AutoriseMajGED;
        public readonly DataAccessFieldDescription CheminExeGED;
        public readonly DataAccessFieldDescription DelaiEnvoiNotification;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription InclureUtilisateursExternesGED;
        public readonly DataAccessFieldDescription NomBaseGED;
        public readonly DataAccessFieldDescription ParametrageGeneralEnvoiMailId;
        public readonly DataAccessFieldDescription ParametrageNotificationEnvoiMailId;

        public CFGIPVueParametre()
            : base("CFGIP", "VueParametre")
        {
            AutoriseMajGED = new DataAccessFieldDescription(this, "AutoriseMajGED");
            CheminExeGED = new DataAccessFieldDescription(this, "CheminExeGED");
            DelaiEnvoiNotification = new DataAccessFieldDescription(this, "DelaiEnvoiNotification");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            InclureUtilisateursExternesGED = new DataAccessFieldDescription(this, "InclureUtilisateursExternesGED");
            NomBaseGED = new DataAccessFieldDescription(this, "NomBaseGED");
            ParametrageGeneralEnvoiMailId = new DataAccessFieldDescription(this, "ParametrageGeneralEnvoiMailId");
            ParametrageNotificationEnvoiMailId = new DataAccessFieldDescription(this, "ParametrageNotificationEnvoiMailId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VuePartenaire et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVuePartenaire : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription Das2;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription Intervenant;
        public readonly DataAccessFieldDescription PerimetreId;
        public readonly DataAccessFieldDescription Profession;
        public readonly DataAccessFieldDescription RepertoireEDI;
        public readonly DataAccessFieldDescription TypePartenaireId;
        public readonly DataAccessFieldDescription VisibleDansLesListes;

        public CFGIPVuePartenaire()
            : base("CFGIP", "VuePartenaire")
        {
            Code = new DataAccessFieldDescription(this, "Code");
            Das2 = new DataAccessFieldDescription(this, "Das2");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            Intervenant = new DataAccessFieldDescription(this, "Intervenant");
            PerimetreId = new DataAccessFieldDescription(this, "PerimetreId");
            Profession = new DataAccessFieldDescription(this, "Profession");
            RepertoireEDI = new DataAccessFieldDescription(this, "RepertoireEDI");
            TypePartenaireId = new DataAccessFieldDescription(this, "TypePartenaireId");
            VisibleDansLesListes = new DataAccessFieldDescription(this, "VisibleDansLesListes");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VuePartenaireBanque et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVuePartenaireBanque : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription CodeBanque;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription PartenaireEntrepriseTiersId;

        public CFGIPVuePartenaireBanque()
            : base("CFGIP", "VuePartenaireBanque")
        {
            CodeBanque = new DataAccessFieldDescription(this, "CodeBanque");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            PartenaireEntrepriseTiersId = new DataAccessFieldDescription(this, "PartenaireEntrepriseTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VuePartenaireCEC et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVuePartenaireCEC : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ControleChronologieRegistre;
        public readonly DataAccessFieldDescription DateConvention;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription IncrementationAutoNumeroRegistre;
        public readonly DataAccessFieldDescription IncrementationAutoNumerosAttestation;
        public readonly DataAccessFieldDescription NumeroConvention;
        public readonly DataAccessFieldDescription PartenaireEntrepriseTiersId;
        public readonly DataAccessFieldDescription VisaFiscal;

        public CFGIPVuePartenaireCEC()
            : base("CFGIP", "VuePartenaireCEC")
        {
            ControleChronologieRegistre = new DataAccessFieldDescription(this, "ControleChronologieRegistre");
            DateConvention = new DataAccessFieldDescription(this, "DateConvention");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            IncrementationAutoNumeroRegistre = new DataAccessFieldDescription(this, "IncrementationAutoNumeroRegistre");
            IncrementationAutoNumerosAttestation = new DataAccessFieldDescription(this, "IncrementationAutoNumerosAttestation");
            NumeroConvention = new DataAccessFieldDescription(this, "NumeroConvention");
            PartenaireEntrepriseTiersId = new DataAccessFieldDescription(this, "PartenaireEntrepriseTiersId");
            VisaFiscal = new DataAccessFieldDescription(this, "VisaFiscal");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VuePartenaireCECAttestationCompteur et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVuePartenaireCECAttestationCompteur : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription AnneeCloture;
        public readonly DataAccessFieldDescription DernierNumeroAttestation;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription PartenaireEntrepriseTiersId;

        public CFGIPVuePartenaireCECAttestationCompteur()
            : base("CFGIP", "VuePartenaireCECAttestationCompteur")
        {
            AnneeCloture = new DataAccessFieldDescription(this, "AnneeCloture");
            DernierNumeroAttestation = new DataAccessFieldDescription(this, "DernierNumeroAttestation");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            PartenaireEntrepriseTiersId = new DataAccessFieldDescription(this, "PartenaireEntrepriseTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VuePartenaireCommentaire et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVuePartenaireCommentaire : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Commentaire;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription PartenaireEntrepriseTiersId;

        public CFGIPVuePartenaireCommentaire()
            : base("CFGIP", "VuePartenaireCommentaire")
        {
            Commentaire = new DataAccessFieldDescription(this, "Commentaire");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            PartenaireEntrepriseTiersId = new DataAccessFieldDescription(this, "PartenaireEntrepriseTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VuePartenaireCompte et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVuePartenaireCompte : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription NumeroCompte;
        public readonly DataAccessFieldDescription PartenaireEntrepriseTiersId;

        public CFGIPVuePartenaireCompte()
            : base("CFGIP", "VuePartenaireCompte")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            NumeroCompte = new DataAccessFieldDescription(this, "NumeroCompte");
            PartenaireEntrepriseTiersId = new DataAccessFieldDescription(this, "PartenaireEntrepriseTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VuePartenaireEDI et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVuePartenaireEDI : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription NumeroAgrement;
        public readonly DataAccessFieldDescription PartenaireEntrepriseTiersId;

        public CFGIPVuePartenaireEDI()
            : base("CFGIP", "VuePartenaireEDI")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            NumeroAgrement = new DataAccessFieldDescription(this, "NumeroAgrement");
            PartenaireEntrepriseTiersId = new DataAccessFieldDescription(this, "PartenaireEntrepriseTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VuePartenaireOGA et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVuePartenaireOGA : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DateAgrement;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription NumeroAgrement;
        public readonly DataAccessFieldDescription PartenaireEntrepriseTiersId;

        public CFGIPVuePartenaireOGA()
            : base("CFGIP", "VuePartenaireOGA")
        {
            DateAgrement = new DataAccessFieldDescription(this, "DateAgrement");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            NumeroAgrement = new DataAccessFieldDescription(this, "NumeroAgrement");
            PartenaireEntrepriseTiersId = new DataAccessFieldDescription(this, "PartenaireEntrepriseTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VuePartenaireTiers et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVuePartenaireTiers : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription PartenaireEntrepriseTiersId;
        public readonly DataAccessFieldDescription TiersId;

        public CFGIPVuePartenaireTiers()
            : base("CFGIP", "VuePartenaireTiers")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            PartenaireEntrepriseTiersId = new DataAccessFieldDescription(this, "PartenaireEntrepriseTiersId");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VuePartenaireTiersCEC et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVuePartenaireTiersCEC : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription LieuExercice;
        public readonly DataAccessFieldDescription Observations;
        public readonly DataAccessFieldDescription PartenaireEntrepriseTiersId;
        public readonly DataAccessFieldDescription Profession;
        public readonly DataAccessFieldDescription TiersId;
        public readonly DataAccessFieldDescription TypeAdhesion;

        public CFGIPVuePartenaireTiersCEC()
            : base("CFGIP", "VuePartenaireTiersCEC")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            LieuExercice = new DataAccessFieldDescription(this, "LieuExercice");
            Observations = new DataAccessFieldDescription(this, "Observations");
            PartenaireEntrepriseTiersId = new DataAccessFieldDescription(this, "PartenaireEntrepriseTiersId");
            Profession = new DataAccessFieldDescription(this, "Profession");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
            TypeAdhesion = new DataAccessFieldDescription(this, "TypeAdhesion");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VuePartenaireTiersCECVisaFiscal et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVuePartenaireTiersCECVisaFiscal : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DateEffetResiliation;
        public readonly DataAccessFieldDescription DateEffetSignature;
        public readonly DataAccessFieldDescription DateResiliation;
        public readonly DataAccessFieldDescription DateSignature;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription NumeroRegistre;
        public readonly DataAccessFieldDescription PartenaireEntrepriseTiersId;
        public readonly DataAccessFieldDescription TiersId;
        public readonly DataAccessFieldDescription Valide;

        public CFGIPVuePartenaireTiersCECVisaFiscal()
            : base("CFGIP", "VuePartenaireTiersCECVisaFiscal")
        {
            DateEffetResiliation = new DataAccessFieldDescription(this, "DateEffetResiliation");
            DateEffetSignature = new DataAccessFieldDescription(this, "DateEffetSignature");
            DateResiliation = new DataAccessFieldDescription(this, "DateResiliation");
            DateSignature = new DataAccessFieldDescription(this, "DateSignature");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            NumeroRegistre = new DataAccessFieldDescription(this, "NumeroRegistre");
            PartenaireEntrepriseTiersId = new DataAccessFieldDescription(this, "PartenaireEntrepriseTiersId");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
            Valide = new DataAccessFieldDescription(this, "Valide");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VuePartenaireTiersOGA et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVuePartenaireTiersOGA : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DateDebutAdhesion;
        public readonly DataAccessFieldDescription DateFinAdhesion;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription NumeroAdherent;
        public readonly DataAccessFieldDescription PartenaireEntrepriseTiersId;
        public readonly DataAccessFieldDescription TiersId;

        public CFGIPVuePartenaireTiersOGA()
            : base("CFGIP", "VuePartenaireTiersOGA")
        {
            DateDebutAdhesion = new DataAccessFieldDescription(this, "DateDebutAdhesion");
            DateFinAdhesion = new DataAccessFieldDescription(this, "DateFinAdhesion");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            NumeroAdherent = new DataAccessFieldDescription(this, "NumeroAdherent");
            PartenaireEntrepriseTiersId = new DataAccessFieldDescription(this, "PartenaireEntrepriseTiersId");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VuePartenaireTypeConvention et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVuePartenaireTypeConvention : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DateDebut;
        public readonly DataAccessFieldDescription DateFin;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription PartenaireId;
        public readonly DataAccessFieldDescription TypeConventionId;

        public CFGIPVuePartenaireTypeConvention()
            : base("CFGIP", "VuePartenaireTypeConvention")
        {
            DateDebut = new DataAccessFieldDescription(this, "DateDebut");
            DateFin = new DataAccessFieldDescription(this, "DateFin");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            PartenaireId = new DataAccessFieldDescription(this, "PartenaireId");
            TypeConventionId = new DataAccessFieldDescription(this, "TypeConventionId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VuePersonnePhysiqueDescriptionV2 et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVuePersonnePhysiqueDescriptionV2 : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription ADate;
        public readonly DataAccessFieldDescription AdressesId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription NomUsage;
        public readonly DataAccessFieldDescription PaysNationaliteId;
        public readonly DataAccessFieldDescription PersonnePhysiqueTiersId;
        public readonly DataAccessFieldDescription RegimeMatrimonialId;
        public readonly DataAccessFieldDescription SituationFamiliale;
        public readonly DataAccessFieldDescription StatutConjointId;
        public readonly DataAccessFieldDescription TitreId;

        public CFGIPVuePersonnePhysiqueDescriptionV2()
            : base("CFGIP", "VuePersonnePhysiqueDescriptionV2")
        {
            ADate = new DataAccessFieldDescription(this, "ADate");
            AdressesId = new DataAccessFieldDescription(this, "AdressesId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            NomUsage = new DataAccessFieldDescription(this, "NomUsage");
            PaysNationaliteId = new DataAccessFieldDescription(this, "PaysNationaliteId");
            PersonnePhysiqueTiersId = new DataAccessFieldDescription(this, "PersonnePhysiqueTiersId");
            RegimeMatrimonialId = new DataAccessFieldDescription(this, "RegimeMatrimonialId");
            SituationFamiliale = new DataAccessFieldDescription(this, "SituationFamiliale");
            StatutConjointId = new DataAccessFieldDescription(this, "StatutConjointId");
            TitreId = new DataAccessFieldDescription(this, "TitreId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VuePersonnePhysiqueUtilisateur et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVuePersonnePhysiqueUtilisateur : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription PersonnePhysiqueTiersId;
        public readonly DataAccessFieldDescription UtilisateurId;

        public CFGIPVuePersonnePhysiqueUtilisateur()
            : base("CFGIP", "VuePersonnePhysiqueUtilisateur")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            PersonnePhysiqueTiersId = new DataAccessFieldDescription(this, "PersonnePhysiqueTiersId");
            UtilisateurId = new DataAccessFieldDescription(this, "UtilisateurId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VuePersonnePhysiqueV2 et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVuePersonnePhysiqueV2 : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription CleControleNir;
        public readonly DataAccessFieldDescription CodeInseeCommuneNaissance;
        public readonly DataAccessFieldDescription CommuneNaissance;
        public readonly DataAccessFieldDescription DateDebutActivite;
        public readonly DataAccessFieldDescription DateDeces;
        public readonly DataAccessFieldDescription DateNaissance;
        public readonly DataAccessFieldDescription DepartementNaissance;
        public readonly DataAccessFieldDescription DepartementNaissanceId;
        public readonly DataAccessFieldDescription DerniereDescriptionADate;
        public readonly DataAccessFieldDescription DerniereDescriptionPersonnePhysiqueId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Nir;
        public readonly DataAccessFieldDescription NomNaissance;
        public readonly DataAccessFieldDescription NumeroFiscal;
        public readonly DataAccessFieldDescription PaysNaissanceId;
        public readonly DataAccessFieldDescription Photo;
        public readonly DataAccessFieldDescription Prenom;
        public readonly DataAccessFieldDescription Sexe;
        public readonly DataAccessFieldDescription TiersId;

        public CFGIPVuePersonnePhysiqueV2()
            : base("CFGIP", "VuePersonnePhysiqueV2")
        {
            CleControleNir = new DataAccessFieldDescription(this, "CleControleNir");
            CodeInseeCommuneNaissance = new DataAccessFieldDescription(this, "CodeInseeCommuneNaissance");
            CommuneNaissance = new DataAccessFieldDescription(this, "CommuneNaissance");
            DateDebutActivite = new DataAccessFieldDescription(this, "DateDebutActivite");
            DateDeces = new DataAccessFieldDescription(this, "DateDeces");
            DateNaissance = new DataAccessFieldDescription(this, "DateNaissance");
            DepartementNaissance = new DataAccessFieldDescription(this, "DepartementNaissance");
            DepartementNaissanceId = new DataAccessFieldDescription(this, "DepartementNaissanceId");
            DerniereDescriptionADate = new DataAccessFieldDescription(this, "DerniereDescriptionADate");
            DerniereDescriptionPersonnePhysiqueId = new DataAccessFieldDescription(this, "DerniereDescriptionPersonnePhysiqueId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Nir = new DataAccessFieldDescription(this, "Nir");
            NomNaissance = new DataAccessFieldDescription(this, "NomNaissance");
            NumeroFiscal = new DataAccessFieldDescription(this, "NumeroFiscal");
            PaysNaissanceId = new DataAccessFieldDescription(this, "PaysNaissanceId");
            Photo = new DataAccessFieldDescription(this, "Photo");
            Prenom = new DataAccessFieldDescription(this, "Prenom");
            Sexe = new DataAccessFieldDescription(this, "Sexe");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueReferenceUniqueMandat et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueReferenceUniqueMandat : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription CompteBancaireId;
        public readonly DataAccessFieldDescription DateDebutAutorisation;
        public readonly DataAccessFieldDescription DateFinAutorisation;
        public readonly DataAccessFieldDescription DateSignature;
        public readonly DataAccessFieldDescription Defaut;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription Etat;
        public readonly DataAccessFieldDescription EtatAmendement;
        public readonly DataAccessFieldDescription IbanPrecedent;
        public readonly DataAccessFieldDescription IcsPrecedent;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Numero;
        public readonly DataAccessFieldDescription TypeAmendement;

        public CFGIPVueReferenceUniqueMandat()
            : base("CFGIP", "VueReferenceUniqueMandat")
        {
            CompteBancaireId = new DataAccessFieldDescription(this, "CompteBancaireId");
            DateDebutAutorisation = new DataAccessFieldDescription(this, "DateDebutAutorisation");
            DateFinAutorisation = new DataAccessFieldDescription(this, "DateFinAutorisation");
            DateSignature = new DataAccessFieldDescription(this, "DateSignature");
            Defaut = new DataAccessFieldDescription(this, "Defaut");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            Etat = new DataAccessFieldDescription(this, "Etat");
            EtatAmendement = new DataAccessFieldDescription(this, "EtatAmendement");
            IbanPrecedent = new DataAccessFieldDescription(this, "IbanPrecedent");
            IcsPrecedent = new DataAccessFieldDescription(this, "IcsPrecedent");
            Id = new DataAccessFieldDescription(this, "Id");
            Numero = new DataAccessFieldDescription(this, "Numero");
            TypeAmendement = new DataAccessFieldDescription(this, "TypeAmendement");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueRegimeFiscal et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueRegimeFiscal : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Libelle;

        public CFGIPVueRegimeFiscal()
            : base("CFGIP", "VueRegimeFiscal")
        {
            Code = new DataAccessFieldDescription(this, "Code");
            Id = new DataAccessFieldDescription(this, "Id");
            Libelle = new DataAccessFieldDescription(this, "Libelle");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueRegimeFiscalTva et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueRegimeFiscalTva : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription Libelle;

        public CFGIPVueRegimeFiscalTva()
            : base("CFGIP", "VueRegimeFiscalTva")
        {
            Code = new DataAccessFieldDescription(this, "Code");
            Libelle = new DataAccessFieldDescription(this, "Libelle");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueReglement et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueReglement : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription BordereauId;
        public readonly DataAccessFieldDescription CompteBanque;
        public readonly DataAccessFieldDescription Date;
        public readonly DataAccessFieldDescription DeviseId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription EstComptabilise;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription LibelleTiersPayeur;
        public readonly DataAccessFieldDescription ModeReglementId;
        public readonly DataAccessFieldDescription Montant;
        public readonly DataAccessFieldDescription MontantTropRegle;
        public readonly DataAccessFieldDescription Numero;
        public readonly DataAccessFieldDescription PayeurId;
        public readonly DataAccessFieldDescription Reference;

        public CFGIPVueReglement()
            : base("CFGIP", "VueReglement")
        {
            BordereauId = new DataAccessFieldDescription(this, "BordereauId");
            CompteBanque = new DataAccessFieldDescription(this, "CompteBanque");
            Date = new DataAccessFieldDescription(this, "Date");
            DeviseId = new DataAccessFieldDescription(this, "DeviseId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            EstComptabilise = new DataAccessFieldDescription(this, "EstComptabilise");
            Id = new DataAccessFieldDescription(this, "Id");
            LibelleTiersPayeur = new DataAccessFieldDescription(this, "LibelleTiersPayeur");
            ModeReglementId = new DataAccessFieldDescription(this, "ModeReglementId");
            Montant = new DataAccessFieldDescription(this, "Montant");
            MontantTropRegle = new DataAccessFieldDescription(this, "MontantTropRegle");
            Numero = new DataAccessFieldDescription(this, "Numero");
            PayeurId = new DataAccessFieldDescription(this, "PayeurId");
            Reference = new DataAccessFieldDescription(this, "Reference");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueReglementImpaye et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueReglementImpaye : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Date;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription ReglementId;

        public CFGIPVueReglementImpaye()
            : base("CFGIP", "VueReglementImpaye")
        {
            Date = new DataAccessFieldDescription(this, "Date");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            ReglementId = new DataAccessFieldDescription(this, "ReglementId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueRepartitionEtablissementV2 et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueRepartitionEtablissementV2 : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EntrepriseTiersId;
        public readonly DataAccessFieldDescription EstSiegeSocial;
        public readonly DataAccessFieldDescription EtablissementId;
        public readonly DataAccessFieldDescription Principal;

        public CFGIPVueRepartitionEtablissementV2()
            : base("CFGIP", "VueRepartitionEtablissementV2")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EntrepriseTiersId = new DataAccessFieldDescription(this, "EntrepriseTiersId");
            EstSiegeSocial = new DataAccessFieldDescription(this, "EstSiegeSocial");
            EtablissementId = new DataAccessFieldDescription(this, "EtablissementId");
            Principal = new DataAccessFieldDescription(this, "Principal");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueSalarie et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueSalarie : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription PerimetreId;
        public readonly DataAccessFieldDescription PersonnePhysiqueTiersId;

        public CFGIPVueSalarie()
            : base("CFGIP", "VueSalarie")
        {
            Code = new DataAccessFieldDescription(this, "Code");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            PerimetreId = new DataAccessFieldDescription(this, "PerimetreId");
            PersonnePhysiqueTiersId = new DataAccessFieldDescription(this, "PersonnePhysiqueTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueSalarieCommentaire et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueSalarieCommentaire : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Commentaire;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription SalariePersonnePhysiqueTiersId;

        public CFGIPVueSalarieCommentaire()
            : base("CFGIP", "VueSalarieCommentaire")
        {
            Commentaire = new DataAccessFieldDescription(this, "Commentaire");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            SalariePersonnePhysiqueTiersId = new DataAccessFieldDescription(this, "SalariePersonnePhysiqueTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueSalarieCompte et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueSalarieCompte : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription NumeroCompte;
        public readonly DataAccessFieldDescription SalariePersonnePhysiqueTiersId;

        public CFGIPVueSalarieCompte()
            : base("CFGIP", "VueSalarieCompte")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            NumeroCompte = new DataAccessFieldDescription(this, "NumeroCompte");
            SalariePersonnePhysiqueTiersId = new DataAccessFieldDescription(this, "SalariePersonnePhysiqueTiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueTauxConversion et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueTauxConversion : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription CurrencyIdArrivee;
        public readonly DataAccessFieldDescription CurrencyIdDepart;
        public readonly DataAccessFieldDescription TauxBancaire;

        public CFGIPVueTauxConversion()
            : base("CFGIP", "VueTauxConversion")
        {
            CurrencyIdArrivee = new DataAccessFieldDescription(this, "CurrencyIdArrivee");
            CurrencyIdDepart = new DataAccessFieldDescription(this, "CurrencyIdDepart");
            TauxBancaire = new DataAccessFieldDescription(this, "TauxBancaire");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueTiers et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueTiers : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription CoordonneesId;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Id;

        public CFGIPVueTiers()
            : base("CFGIP", "VueTiers")
        {
            CoordonneesId = new DataAccessFieldDescription(this, "CoordonneesId");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Id = new DataAccessFieldDescription(this, "Id");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueTiersExport et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueTiersExport : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription AutreIdentifiant;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription NrIdentification;
        public readonly DataAccessFieldDescription TiersId;
        public readonly DataAccessFieldDescription TypeIdentifiant;

        public CFGIPVueTiersExport()
            : base("CFGIP", "VueTiersExport")
        {
            AutreIdentifiant = new DataAccessFieldDescription(this, "AutreIdentifiant");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            NrIdentification = new DataAccessFieldDescription(this, "NrIdentification");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
            TypeIdentifiant = new DataAccessFieldDescription(this, "TypeIdentifiant");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueTiersLogo et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueTiersLogo : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription IdFiligrane;
        public readonly DataAccessFieldDescription IdImage1;
        public readonly DataAccessFieldDescription IdImage2;
        public readonly DataAccessFieldDescription IdImage3;
        public readonly DataAccessFieldDescription IdLogo;
        public readonly DataAccessFieldDescription IdVisuelEntreprise;
        public readonly DataAccessFieldDescription TiersId;

        public CFGIPVueTiersLogo()
            : base("CFGIP", "VueTiersLogo")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            IdFiligrane = new DataAccessFieldDescription(this, "IdFiligrane");
            IdImage1 = new DataAccessFieldDescription(this, "IdImage1");
            IdImage2 = new DataAccessFieldDescription(this, "IdImage2");
            IdImage3 = new DataAccessFieldDescription(this, "IdImage3");
            IdLogo = new DataAccessFieldDescription(this, "IdLogo");
            IdVisuelEntreprise = new DataAccessFieldDescription(this, "IdVisuelEntreprise");
            TiersId = new DataAccessFieldDescription(this, "TiersId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueTitre et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueTitre : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Libelle;
        public readonly DataAccessFieldDescription LibelleListe;

        public CFGIPVueTitre()
            : base("CFGIP", "VueTitre")
        {
            Code = new DataAccessFieldDescription(this, "Code");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Id = new DataAccessFieldDescription(this, "Id");
            Libelle = new DataAccessFieldDescription(this, "Libelle");
            LibelleListe = new DataAccessFieldDescription(this, "LibelleListe");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueTransactionAvoir et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueTransactionAvoir : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Date;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription DtSystemecreation;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Montant;
        public readonly DataAccessFieldDescription Numero;
        public readonly DataAccessFieldDescription Reference;

        public CFGIPVueTransactionAvoir()
            : base("CFGIP", "VueTransactionAvoir")
        {
            Date = new DataAccessFieldDescription(this, "Date");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            DtSystemecreation = new DataAccessFieldDescription(this, "DtSystemecreation");
            Id = new DataAccessFieldDescription(this, "Id");
            Montant = new DataAccessFieldDescription(this, "Montant");
            Numero = new DataAccessFieldDescription(this, "Numero");
            Reference = new DataAccessFieldDescription(this, "Reference");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueTypeConvention et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueTypeConvention : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Code;
        public readonly DataAccessFieldDescription DateDebut;
        public readonly DataAccessFieldDescription DateFin;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EmetteurId;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Libelle;
        public readonly DataAccessFieldDescription PartenaireEDIId;
        public readonly DataAccessFieldDescription TiersDeclarantId;
        public readonly DataAccessFieldDescription TypeFluxId;

        public CFGIPVueTypeConvention()
            : base("CFGIP", "VueTypeConvention")
        {
            Code = new DataAccessFieldDescription(this, "Code");
            DateDebut = new DataAccessFieldDescription(this, "DateDebut");
            DateFin = new DataAccessFieldDescription(this, "DateFin");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EmetteurId = new DataAccessFieldDescription(this, "EmetteurId");
            Id = new DataAccessFieldDescription(this, "Id");
            Libelle = new DataAccessFieldDescription(this, "Libelle");
            PartenaireEDIId = new DataAccessFieldDescription(this, "PartenaireEDIId");
            TiersDeclarantId = new DataAccessFieldDescription(this, "TiersDeclarantId");
            TypeFluxId = new DataAccessFieldDescription(this, "TypeFluxId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueTypeConventionFormat et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueTypeConventionFormat : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription FormatEDIId;
        public readonly DataAccessFieldDescription TypeConventionId;

        public CFGIPVueTypeConventionFormat()
            : base("CFGIP", "VueTypeConventionFormat")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            FormatEDIId = new DataAccessFieldDescription(this, "FormatEDIId");
            TypeConventionId = new DataAccessFieldDescription(this, "TypeConventionId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueTypeConventionTypePartenaire et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueTypeConventionTypePartenaire : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription TypeConventionId;
        public readonly DataAccessFieldDescription TypePartenaireId;

        public CFGIPVueTypeConventionTypePartenaire()
            : base("CFGIP", "VueTypeConventionTypePartenaire")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            TypeConventionId = new DataAccessFieldDescription(this, "TypeConventionId");
            TypePartenaireId = new DataAccessFieldDescription(this, "TypePartenaireId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueUtilisateur et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueUtilisateur : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription Email;
        public readonly DataAccessFieldDescription Id;

        public CFGIPVueUtilisateur()
            : base("CFGIP", "VueUtilisateur")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            Email = new DataAccessFieldDescription(this, "Email");
            Id = new DataAccessFieldDescription(this, "Id");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueUtilisateurParametreMail et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueUtilisateurParametreMail : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription ParameterId;
        public readonly DataAccessFieldDescription UtilisateurId;

        public CFGIPVueUtilisateurParametreMail()
            : base("CFGIP", "VueUtilisateurParametreMail")
        {
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            ParameterId = new DataAccessFieldDescription(this, "ParameterId");
            UtilisateurId = new DataAccessFieldDescription(this, "UtilisateurId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP.VueUtilisateurSignatureMail et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIPVueUtilisateurSignatureMail : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Contenu;
        public readonly DataAccessFieldDescription DomaineId;
        public readonly DataAccessFieldDescription EstHtml;
        public readonly DataAccessFieldDescription Id;
        public readonly DataAccessFieldDescription Label;
        public readonly DataAccessFieldDescription ParDefaut;
        public readonly DataAccessFieldDescription UtilisateurId;

        public CFGIPVueUtilisateurSignatureMail()
            : base("CFGIP", "VueUtilisateurSignatureMail")
        {
            Contenu = new DataAccessFieldDescription(this, "Contenu");
            DomaineId = new DataAccessFieldDescription(this, "DomaineId");
            EstHtml = new DataAccessFieldDescription(this, "EstHtml");
            Id = new DataAccessFieldDescription(this, "Id");
            Label = new DataAccessFieldDescription(this, "Label");
            ParDefaut = new DataAccessFieldDescription(this, "ParDefaut");
            UtilisateurId = new DataAccessFieldDescription(this, "UtilisateurId");
        }
    }

    /// <summary>
    /// Table ou vue CFGIP_MTB.MetaTable et ses colonnes
    /// </summary>
    [Serializable]
    public sealed class CFGIP_MTBMetaTable : DataAccessTableDescriptionBase
    {
        public readonly DataAccessFieldDescription Contents;
        public readonly DataAccessFieldDescription Obsolescence;
        public readonly DataAccessFieldDescription TableName;
        public readonly DataAccessFieldDescription Visible;

        public CFGIP_MTBMetaTable()
            : base("CFGIP_MTB", "MetaTable")
        {
            Contents = new DataAccessFieldDescription(this, "Contents");
            Obsolescence = new DataAccessFieldDescription(this, "Obsolescence");
            TableName = new DataAccessFieldDescription(this, "TableName");
            Visible = new DataAccessFieldDescription(this, "Visible");
        }
    }
}
