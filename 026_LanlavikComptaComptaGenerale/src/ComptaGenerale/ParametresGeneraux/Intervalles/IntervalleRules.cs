using System;
using System.Linq;
using System.Text.RegularExpressions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using System.Collections.Generic;
using Lanlavik.Data;
using System.Data;
using Lanlavik.Compta.Common;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles
{
    /// <summary>
    /// Classe utilitaire
    /// </summary>
    public static class IntervalleRules
    {
        #region identiants des codes d'intervalles
        /// <summary>
        /// ID intervalle = 1 Comptes début et fin (centralisée, etc)
        /// </summary>
        public static readonly short CodeInterv_1_CptesDebutEtFinCptaGene = 1;
        /// <summary>
        /// ID intervalle = 2 Comptes de variations de stocks vente (centralisée, etc)
        /// </summary>
        public static readonly short CodeInterv_2_VariationsDeStocksVente = 2;
        /// <summary>
        /// ID intervalle = 3 Comptes d'immobilisation
        /// </summary>
        public static readonly short CodeInterv_3_ComptesDImmobilisation = 3;
        /// <summary>
        /// ID intervalle = 4 Comptes de stocks
        /// </summary>
        public static readonly short CodeInterv_4_ComptesDeStocks = 4;
        /// <summary>
        /// ID intervalle = 5 Comptes de tiers
        /// </summary>
        public static readonly short CodeInterv_5_ComptesDeTiers = 5;
        /// <summary>
        /// ID intervalle = 6 Comptes financiers
        /// </summary>
        public static readonly short CodeInterv_6_ComptesFinanciers = 6;
        /// <summary>
        /// ID intervalle = 7 Comptes de charges
        /// </summary>
        public static readonly short CodeInterv_7_ComptesDeCharges = 7;
        /// <summary>
        /// ID intervalle = 8 Comptes de produits
        /// </summary>
        public static readonly short CodeInterv_8_ComptesDeProduits = 8;
        /// <summary>
        /// ID intervalle = 9 Comptes de classe 8
        /// </summary>
        public static readonly short CodeInterv_9_ComptesDeClasse8 = 9;
        /// <summary>
        /// ID intervalle = 10 Comptes à saisir lors de l'ouverture si le compte est inclu dans un compte de classe 8
        /// </summary>
        public static readonly short CodeInterv_10_CptesValidesSiCptesDeClasse8 = 10;
        /// <summary>
        /// ID intervalle = 11 Comptes acceptables en saisie, consultation ou annulation des mvts de clôture
        /// </summary>
        public static readonly short CodeInterv_11_CptesAcceptantAnalytique = 11;
        /// <summary>
        /// ID intervalle = 12 Comptes autorisées pour la création autom d'immos ou de petits matériels
        /// </summary>
        public static readonly short CodeInterv_12_CptesPourCreationAutoImmo = 12;
        /// <summary>
        /// ID intervalle = 13 Comptes autorisés pour la cession autom d'immos ou de petits matériels
        /// </summary>
        public static readonly short CodeInterv_13_CptesPourCessionAutoImmo = 13;
        /// <summary>
        /// ID intervalle = 14 Comptes admettant un code de TVA
        /// </summary>
        public static readonly short CodeInterv_14_CptesAdmettantCodeTVA = 14;
        /// <summary>
        /// ID intervalle = 15 Comptes fournisseurs
        /// </summary>
        public static readonly short CodeInterv_15_ComptesFournisseurs = 15;
        /// <summary>
        /// ID intervalle = 16 ComptesClients
        /// </summary>
        public static readonly short CodeInterv_16_ComptesClients = 16;
        /// <summary>
        /// ID intervalle = 17 Comptes autorisés en lettrage
        /// </summary>
        public static readonly short CodeInterv_17_ComptesAutorisesLettrage = 17;
        /// <summary>
        /// ID intervalle = 18 Comptes des immos générateurs d'amortissements dérogatoires
        /// </summary>
        public static readonly short CodeInterv_18_CptesImmoAmortissementDerogatoire = 18;
        /// <summary>
        /// ID intervalle = 19 Comptes des amortissements
        /// </summary>
        public static readonly short CodeInterv_19_CptesAmortissement = 19;
        /// <summary>
        /// ID intervalle = 20 Comptes des dotations aux amortissements dérogatoires
        /// </summary>
        public static readonly short CodeInterv_20_CptesDotAmtsEcoDero = 20;
        /// <summary>
        /// ID intervalle = 21 Comptes des subventions investissement
        /// </summary>
        public static readonly short CodeInterv_21_CptesSubventionInvestissement = 21;
        /// <summary>
        /// ID intervalle = 22 Comptes des reprises sur amortissements dérogatoires
        /// </summary>
        public static readonly short CodeInterv_22_CptesRepriseAmortissementDerogatoire = 22;
        /// <summary>
        /// ID intervalle = 23 Comptes Autorisés à être renseigné dans le param des codes TVA
        /// </summary>
        public static readonly short CodeInterv_23_CptesAutorisesParamCodesTVA = 23;
        /// <summary>
        /// ID intervalle = 24 Comptes de TVA
        /// </summary>
        public static readonly short CodeInterv_24_CptesComptesTVA = 24;
        /// <summary>
        /// ID intervalle = 26 Comptes tiers pour lib cons pour aff nom des tiers
        /// </summary>
        public static readonly short CodeInterv_26_CptesTiersPourLibConsult = 26;
        /// <summary>
        /// ID intervalle = 27 Comptes de banque
        /// </summary>
        public static readonly short CodeInterv_27_ComptesDeBanque = 27;
        /// <summary>
        /// ID intervalle = 28 Comptes de caisse
        /// </summary>
        public static readonly short CodeInterv_28_ComptesDeCaisse = 28;
        /// <summary>
        /// ID intervalle = 29 Compte de bénéfice
        /// </summary>
        public static readonly short CodeInterv_29_CompteDeBenefice = 29;
        /// <summary>
        /// ID intervalle = 30 Compte de perte
        /// </summary>
        public static readonly short CodeInterv_30_CompteDePerte = 30;
        /// <summary>
        /// ID intervalle = 31 Comptes de bilan
        /// </summary>
        public static readonly short CodeInterv_31_CptesDeBilan = 31;
        /// <summary>
        /// ID intervalle = 32 Comptes autos en saisies si le PC étalon est utilisé
        /// </summary>
        public static readonly short CodeInterv_32_CpteCreesAutoSiPCEtalon = 32;
        /// <summary>
        /// ID intervalle = 33 Comptes autos en saisies si le PC étalon est utilisé
        /// </summary>
        public static readonly short CodeInterv_33_CpteCreesAutoSiPCEtalon = 33;
        /// <summary>
        /// ID intervalle = 34 Comptes autos en saisies si le PC étalon est utilisé
        /// </summary>
        public static readonly short CodeInterv_34_CpteCreesAutoSiPCEtalon = 34;
        /// <summary>
        /// ID intervalle = 35 Comptes autos en saisies si le PC étalon est utilisé
        /// </summary>
        public static readonly short CodeInterv_35_CpteCreesAutoSiPCEtalon = 35;
        /// <summary>
        /// ID intervalle = 36 Comptes autos en saisies si le PC étalon est utilisé
        /// </summary>
        public static readonly short CodeInterv_36_CpteCreesAutoSiPCEtalon = 36;
        /// <summary>
        /// ID intervalle = 37 Comptes autos en saisies si le PC étalon est utilisé
        /// </summary>
        public static readonly short CodeInterv_37_CpteCreesAutoSiPCEtalon = 37;
        /// <summary>
        /// ID intervalle = 38 Compte de charge CEA
        /// </summary>
        public static readonly short CodeInterv_38_CpteDeChargesCEA = 38;
        /// <summary>
        /// ID intervalle = 39 Compte de produits CEA
        /// </summary>
        public static readonly short CodeInterv_39_CptesDeProduitsCEA = 39;
        /// <summary>
        /// ID intervalle = 40 Comptes d'emprunts transfert ecri clôture
        /// </summary>
        public static readonly short CodeInterv_40_CptesEmpruntsTransfertEcri = 40;
        /// <summary>
        /// ID intervalle = 41 Comptes de charges d'intérêts transf ecri clôture
        /// </summary>
        public static readonly short CodeInterv_41_CptesDeChgesInteretsTrans = 41;
        /// <summary>
        /// ID intervalle = 42 Comptes d'intérêts à recevoir transfert ecri clôture
        /// </summary>
        public static readonly short CodeInterv_42_CptesDInteretsCourusTrans = 42;
        /// <summary>
        /// ID intervalle = 43 Comptes de charge constat d'avances clôture
        /// </summary>
        public static readonly short CodeInterv_43_CptesChgesInteretConstDAv = 43;
        /// <summary>
        /// ID intervalle = 44 Comptes de charges d'assurances transfert d'écritures clôture
        /// </summary>
        public static readonly short CodeInterv_44_ComptesDeChargeAssurances = 44;
        /// <summary>
        /// ID intervalle = 45 Comptes de charge constat d'avances assurance clôture 
        /// </summary>
        public static readonly short CodeInterv_45_CptesChargesAssconstDAv = 45;
        /// <summary>
        /// ID intervalle = 46 Comptes de charges à payer pour charge d'assurance
        /// </summary>
        public static readonly short CodeInterv_46_CptesDeChargesAssAPayer = 46;
        /// <summary>
        /// ID intervalle = 47 Comptes d'emprunts pour le module crédit-bail
        /// </summary>
        public static readonly short CodeInterv_47_CptesEmpruntPourCreditBail = 47;
        /// <summary>
        /// ID intervalle = 48 Comptes obligatoire saisis dans l'arrêté des comptes
        /// </summary>
        public static readonly short CodeInterv_48_CpteObligPourLArreteCptes = 48;
        /// <summary>
        /// ID intervalle = 49 Comptes obligatoire saisis dans l'arrêté des comptes
        /// </summary>
        public static readonly short CodeInterv_49_CpteObligPourLArreteCptes = 49;
        /// <summary>
        /// ID intervalle = 50 Comptes obligatoire saisis dans l'arrêté des comptes
        /// </summary>
        public static readonly short CodeInterv_50_CpteObligPourLArreteCptes = 50;
        /// <summary>
        /// ID intervalle = 51 Comptes obligatoire saisis dans l'arrêté des comptes
        /// </summary>
        public static readonly short CodeInterv_51_CpteObligPourLArreteCptes = 51;
        /// <summary>
        /// ID intervalle = 52 Comptes d'attente pour facture et paiement
        /// </summary>
        public static readonly short CodeInterv_52_CompteDAttenteFactEtPaye = 52;
        /// <summary>
        /// ID intervalle = 53 Compte de Bénéfice obligatoire arrêté des comptes
        /// </summary>
        public static readonly short CodeInterv_53_CpteObligatoireBenefice = 53;
        /// <summary>
        /// ID intervalle = 54 Compte de Perte obligatoire arrêté des comptes
        /// </summary>
        public static readonly short CodeInterv_54_CpteObligatoirePerte = 54;
        /// <summary>
        /// ID intervalle = 62 Comptes Uniquement de type TIERs Client, Fournisseur, Autre, Salarié
        /// </summary>
        public static readonly short CodeInterv_62_ComptesDeTiers = 62;
        /// <summary>
        /// ID intervalle = 63 Comptes des amortissements exceptionnels
        /// </summary>
        public static readonly short CodeInterv_63_CptsAmortExceptionnels = 63;
        /// <summary>
        /// ID intervalle = 64 Comptes des valeurs comptables des éléments d'actifc édées
        /// </summary>
        public static readonly short CodeInterv_64_CptesValeurComptEltActifC = 64;
        /// <summary>
        /// ID intervalle = 65 Comptes des emprunts créés automatiquement à la saisie d'une ligne de projet
        /// </summary>
        public static readonly short CodeInterv_65_CptesEmpruntsCreatAutoSai = 65;
        /// <summary>
        /// ID intervalle = 66 Comptes de variation des stocks
        /// </summary>
        public static readonly short CodeInterv_66_CptesDeVariationsDeStocks = 66;
        /// <summary>
        /// ID intervalle = 67 Comptes de variation des stocks / vente
        /// </summary>
        public static readonly short CodeInterv_67_VariationsDeStocksVente = 67;
        /// <summary>
        /// ID intervalle = 68 Comptes autorisés sur un journal article à a pparaître dans la liste des stocks
        /// </summary>
        public static readonly short CodeInterv_68_AutorisésSurUnJnxStock = 68;
        /// <summary>
        /// ID intervalle = 69 Comptes d'immobilisations non amortissables
        /// </summary>
        public static readonly short CodeInterv_69_CptesDImmoNonAmortissable = 69;
        /// <summary>
        /// ID intervalle = 70 Comptes ayant la saisie adérente au sous compte nécessaire à chaque 
        /// </summary>
        public static readonly short CodeInterv_70_CptesAutoEnDetailANCloture = 70;
        /// <summary>
        /// ID intervalle = 71 Comptes normalement débiteurs
        /// </summary>
        public static readonly short CodeInterv_71_CptesNormalDebiteurs = 71;
        /// <summary>
        /// ID intervalle = 72 Comptes normalement créditeurs
        /// </summary>
        public static readonly short CodeInterv_72_CptesNormalCrediteurs = 72;
        /// <summary>
        /// ID intervalle = 77 Liste des libellés de mvt lié aux comptes
        /// </summary>
        public static readonly short CodeInterv_77_ListeDesLibMvtLieAuCpte = 77;
        /// <summary>
        /// ID intervalle = 78 Intervalle de comptes fournisseurs permettant de saisir une date d'échéance
        /// </summary>
        public static readonly short CodeInterv_78_DateEcheanceFournisseur = 78;
        /// <summary>
        /// ID intervalle = 79 Intervalle de comptes clients permettant de saisir une date d'échéance
        /// </summary>
        public static readonly short CodeInterv_79_DateEcheanceClient = 79;
        /// <summary>
        /// ID intervalle = 80 Intervalle de comptes de cycle capitaux propres
        /// </summary>
        public static readonly short CodeInterv_80_CycleCapitauxPropres = 80;
        /// <summary>
        /// ID intervalle = 81 Intervalle de comptes de cycle provisions
        /// </summary>
        public static readonly short CodeInterv_81_CycleProvisions = 81;
        /// <summary>
        /// ID intervalle = 82 Intervalle de comptes de cycle emprunts trésorerie
        /// </summary>
        public static readonly short CodeInterv_82_CycleEmpruntsTresorerie = 82;
        /// <summary>
        /// ID intervalle = 83 Intervalle de comptes de cycle immobilisations
        /// </summary>
        public static readonly short CodeInterv_83_CycleImmobilisations = 83;
        /// <summary>
        /// ID intervalle = 84 Intervalle de comptes emprunts crédit bail
        /// </summary>
        public static readonly short CodeInterv_84_CptesEmpruntsEtCreditBail = 84;
        /// <summary>
        /// ID intervalle = 85 Intervalle de comptes de cycle filiales participations
        /// </summary>
        public static readonly short CodeInterv_85_CycleFilialesParticipations = 85;
        /// <summary>
        /// ID intervalle = 87 Intervalle de comptes de cycle stocks / en cours
        /// </summary>
        public static readonly short CodeInterv_87_CycleStocksEtEnCours = 87;
        /// <summary>
        /// ID intervalle = 88 Intervalle de comptes de cycle fourn
        /// </summary>
        public static readonly short CodeInterv_88_CycleFournisseurs = 88;
        /// <summary>
        /// ID intervalle = 89 Intervalle de comptes de cycle clients
        /// </summary>
        public static readonly short CodeInterv_89_CycleClients = 89;
        /// <summary>
        /// ID intervalle = 90 Intervalle de comptes de cycle personnel et organisme
        /// </summary>
        public static readonly short CodeInterv_90_CyclePersonnelEtOrga = 90;
        /// <summary>
        /// ID intervalle = 91 Intervalle de comptes de cycle état des impôts et taxes
        /// </summary>
        public static readonly short CodeInterv_91_CycleEtatImpotsTaxes = 91;
        /// <summary>
        /// ID intervalle = 92 Intervalle de comptes de cycle Divers
        /// </summary>
        public static readonly short CodeInterv_92_CycleDivers = 92;
        /// <summary>
        /// ID intervalle = 93 Intervalle de comptes de cycle frais généraux
        /// </summary>
        public static readonly short CodeInterv_93_CycleFraisGeneraux = 93;
        /// <summary>
        /// ID intervalle = 94 Intervalle de comptes de cycle exceptionnels
        /// </summary>
        public static readonly short CodeInterv_94_CycleExceptionnel = 94;
        /// <summary>
        /// ID intervalle = 95 Intervalle de comptes de cycle compte de dotation investissement
        /// </summary>
        public static readonly short CodeInterv_95_CptesDeDotationSubv = 95;
        /// <summary>
        /// ID intervalle = 96 Comptes debut et fin nouveau PC
        /// </summary>
        public static readonly short CodeInterv_96_CptesDebutEtFinNouveauPC = 96;
        /// <summary>
        /// ID intervalle = 97 Comptes de remboursements automatique d'emprunt
        /// </summary>
        public static readonly short CodeInterv_97_CptesRembtEmpruntAuto = 97;
        /// <summary>
        /// ID intervalle = 98 Comptes de remboursements semi-automatique d'emprunts
        /// </summary>
        public static readonly short CodeInterv_98_CptesRembtEmpruntSemiAuto = 98;
        /// <summary>
        /// ID intervalle = 99 Comptes de provisions pour stocks
        /// </summary>
        public static readonly short CodeInterv_99_CptesDeProvisionsStocks = 99;
        /// <summary>
        /// ID intervalle = 100 Comptes de dotation de provision de stock
        /// </summary>
        public static readonly short CodeInterv_100_CptesDeDotationProvStock = 100;
        /// <summary>
        /// ID intervalle = 101 Comptes de stock pour saisie des stocks de dossier
        /// </summary>
        public static readonly short CodeInterv_101_CptesDeStocksSaisie = 101;
        /// <summary>
        /// ID intervalle = 102 Comptes de stock pour consultation des stocks détaillés
        /// </summary>
        public static readonly short CodeInterv_102_CptesDAutoConsStock = 102;
        /// <summary>
        /// ID intervalle = 103 Comptes de parts sociale pour module redev pest
        /// </summary>
        public static readonly short CodeInterv_103_CptesDePartsSociales = 103;
        /// <summary>
        /// ID intervalle = 104 Comptes des immos en cours pour l'arrêté
        /// </summary>
        public static readonly short CodeInterv_104_CptesDesImmoEnCours = 104;
        /// <summary>
        /// ID intervalle = 105 Comptes débiteurs et créditeurs divers pour l'arrêté
        /// </summary>
        public static readonly short CodeInterv_105_DebiteursCrediteursDivers = 105;
        /// <summary>
        /// ID intervalle = 106 Comptes code apporteurs pour module redev pest
        /// </summary>
        public static readonly short CodeInterv_106_ComptesCodesApporteurs = 106;
        /// <summary>
        /// ID intervalle = 107 Comptes d'immobilisations plus ou moins values I.S pour arrêté
        /// </summary>
        public static readonly short CodeInterv_107_CptesImmobPlusOuMoinsValuesIS = 107;
        /// <summary>
        /// ID intervalle = 108 Comptes privés
        /// </summary>
        public static readonly short CodeInterv_108_ComptesPrives = 108;
        /// <summary>
        /// ID intervalle = 109 Comptes de prêts, dépots et cautionnements divers pour arrêté
        /// </summary>
        public static readonly short CodeInterv_109_PretsDepotsCautionnements = 109;
        /// <summary>
        /// ID intervalle = 110 Comptes de charges sauf de personnel pour l'arrêté
        /// </summary>
        public static readonly short CodeInterv_110_CptesChgesExcluantPersonnel = 110;
        /// <summary>
        /// ID intervalle = 111 Location financière
        /// </summary>
        public static readonly short CodeInterv_111_LocationFinanciere = 111;
        /// <summary>
        /// ID intervalle = 112 comptes pour mvts écritures où qté et prix peuvent être négatifs si le montant est débiteur
        /// </summary>
        public static readonly short CodeInterv_112_CptesQteNegativeSiDebit = 112;
        /// <summary>
        /// ID intervalle = 113 comptes pour mvts écritures où qté et prix peuvent être négatifs si le montant est créditeur
        /// </summary>
        public static readonly short CodeInterv_113_CptesQteNegativeSiCredit = 113;
        /// <summary>
        /// ID intervalle = 114 Comptes Uniquement de type Autres Tiers
        /// </summary>
        public static readonly short CodeInterv_114_CptesTiersTypeSalarie = 114;
        /// <summary>
        /// ID intervalle = 115 Comptes disponibles en utilisation autre que réglement
        /// </summary>
        public static readonly short CodeInterv_115_CptesTiersPourGestionTiers = 115;
        /// <summary>
        /// ID intervalle = 116 comptes pour réintégration autres tiers solde à 0
        /// </summary>
        public static readonly short CodeInterv_116_CptesSoldesParLeCpte130 = 116;
        /// <summary>
        /// ID intervalle = 117 Comptes de type coopérative à présenté dans la T08a du CERFA
        /// </summary>
        public static readonly short CodeInterv_117_ComptesCooperative = 117;
        /// <summary>
        /// ID intervalle = 118 Comptes TVA déductible pour Espagne
        /// </summary>
        public static readonly short CodeInterv_118_TvaPayeeEspagne = 118;
        /// <summary>
        /// ID intervalle = 119 Comptes TVA collectée pour Espagne
        /// </summary>
        public static readonly short CodeInterv_119_TvaCollecteeEspagne = 119;
        /// <summary>
        /// ID intervalle = 120 Comptes des charges autres qu'intérêts et honoraires à payer pour le constat avances
        /// </summary>
        public static readonly short CodeInterv_120_CptesChargAutrFrAPayer = 120;
        /// <summary>
        /// ID intervalle = 121 Comptes privés du module redev pest
        /// </summary>
        public static readonly short CodeInterv_121_ComptesPrivesModuleEmprunt = 121;
        /// <summary>
        /// ID intervalle = 122 Compte à payer type charge pour la gestion des loyers module crédit-bail
        /// </summary>
        public static readonly short CodeInterv_122_CpteChgeAPayerLoyer = 122;
        /// <summary>
        /// ID intervalle = 123 Compte à payer type charge pour la gestion de l'assurance module crédit-bail
        /// </summary>
        public static readonly short CodeInterv_123_CpteChgeAssuranceContrat = 123;
        /// <summary>
        /// ID intervalle = 124 Compte à payer type charge pour la gestion des prestations annexes module crédit-bail
        /// </summary>
        public static readonly short CodeInterv_124_CpteChgePrestAnnexeContrat = 124;
        /// <summary>
        /// ID intervalle = 125 Comptes d'attente pour la gestion des écritures en attente
        /// </summary>
        public static readonly short CodeInterv_125_ComptesDAttente = 125;
        /// <summary>
        /// ID intervalle = 126 Comptes permettant de contrôler les mouvements de TVA en saisie simple à partir 
        /// </summary>
        public static readonly short CodeInterv_126_CptesControleMouvementsTVAAvecCodeTVA = 126;
        /// <summary>
        /// ID intervalle = 127 Comptes autorisés en tant que contrepartie d'une écriture sur un compte de tiers
        /// </summary>
        public static readonly short CodeInterv_127_ComptesDeTiersAdmisCommeCptesDeContrepartie = 127;
        /// <summary>
        /// ID intervalle = 134 Compte de produit a créditer automatiquement si ventilation des règlements des fournisseurs activé
        /// </summary>
        public static readonly short CodeInterv_134_ComptesEcartReglementPositif = 134;
        /// <summary>
        /// ID intervalle = 135 Compte de charge a débiter automatiquement si ventilation des règlements des fournisseurs activé
        /// </summary>
        public static readonly short CodeInterv_135_ComptesEcartReglementNegatif = 135;
        /// <summary>
        /// ID intervalle = 137 Comptes uniquement de type cooperateur
        /// </summary>
        public static readonly short CodeInterv_137_CptesTiersTypeCooperateur = 137;
        /// <summary>
        /// ID intervalle = 138 Comptes fournisseurs pour les écritures de règlements aux fournisseurs
        /// </summary>
        public static readonly short CodeInterv_138_ComptesFournisseursPourRgltFournisseurs = 138;
        /// <summary>
        /// ID intervalle = 139 Comptes fournisseurs pour les effets à payer aux fournisseurs
        /// </summary>
        public static readonly short CodeInterv_139_ComptesFournisseursEffetsAPayer = 139;
        /// <summary>
        /// ID intervalle = 141 Compte de produit a créditer automatiquement si ventilation des règlements des fournisseurs activé en multidevises
        /// </summary>
        public static readonly short CodeInterv_141_ComptesEcartChangePositif = 141;
        /// <summary>
        /// ID intervalle = 142 Compte de charge a débiter automatiquement si ventilation des règlements des fournisseurs activé en multidevises
        /// </summary>
        public static readonly short CodeInterv_142_ComptesEcartChangeNegatif = 142;
        /// <summary>
        /// ID intervalle = 143 Comptes autorisés en saisie des Journal Banque
        /// </summary>
        public static readonly short CodeInterv_143_ComptesSaisieBanque = 143;
        /// <summary>
        /// ID intervalle = 144 Comptes autorisés en saisie des Journal Achat
        /// </summary>
        public static readonly short CodeInterv_144_ComptesSaisieAchat = 144;
        /// <summary>
        /// ID intervalle = 145 Comptes autorisés en saisie des Journal Vente
        /// </summary>
        public static readonly short CodeInterv_145_ComptesSaisieVente = 145;
        #endregion identiants des codes d'intervalles

        #region Listes internes des codes d'intervalles
        private static readonly List<short> ListeCodeIntervalleLesPlusUtilisesInterne = new List<short>
        {
            CodeInterv_1_CptesDebutEtFinCptaGene,
            CodeInterv_5_ComptesDeTiers,
            CodeInterv_9_ComptesDeClasse8,
            CodeInterv_11_CptesAcceptantAnalytique,
            CodeInterv_12_CptesPourCreationAutoImmo,
            CodeInterv_13_CptesPourCessionAutoImmo,
            CodeInterv_14_CptesAdmettantCodeTVA,
            CodeInterv_15_ComptesFournisseurs,
            CodeInterv_16_ComptesClients,
            CodeInterv_17_ComptesAutorisesLettrage,
            CodeInterv_21_CptesSubventionInvestissement,
            CodeInterv_23_CptesAutorisesParamCodesTVA,
            CodeInterv_24_CptesComptesTVA,
            CodeInterv_27_ComptesDeBanque,
            CodeInterv_28_ComptesDeCaisse,
            CodeInterv_29_CompteDeBenefice,
            CodeInterv_38_CpteDeChargesCEA,
            CodeInterv_47_CptesEmpruntPourCreditBail,
            CodeInterv_65_CptesEmpruntsCreatAutoSai,
            CodeInterv_70_CptesAutoEnDetailANCloture,
            CodeInterv_83_CycleImmobilisations,
            CodeInterv_84_CptesEmpruntsEtCreditBail,
            CodeInterv_85_CycleFilialesParticipations,
            CodeInterv_87_CycleStocksEtEnCours,
            CodeInterv_88_CycleFournisseurs,
            CodeInterv_97_CptesRembtEmpruntAuto
        };

        private static readonly List<short> ListeIntevallePouvantEtreVideInterne = new List<short>
        {
            CodeInterv_9_ComptesDeClasse8
        };

        private static readonly List<short> ListeIntevDesClassesInterne = new List<short>
        {
            CodeInterv_2_VariationsDeStocksVente,
            CodeInterv_3_ComptesDImmobilisation,
            CodeInterv_4_ComptesDeStocks,
            CodeInterv_5_ComptesDeTiers,
            CodeInterv_6_ComptesFinanciers,
            CodeInterv_7_ComptesDeCharges,
            CodeInterv_8_ComptesDeProduits,
            CodeInterv_9_ComptesDeClasse8
        };

        private static readonly List<short> ListeIntevNormalementCrediteurOuDebiteurInterne = new List<short>
        {
            CodeInterv_71_CptesNormalDebiteurs,
            CodeInterv_72_CptesNormalCrediteurs
        };

        private static readonly List<short> ListeIntevDesCyclesInterne = new List<short>
        {
            CodeInterv_80_CycleCapitauxPropres,
            CodeInterv_81_CycleProvisions,
            CodeInterv_82_CycleEmpruntsTresorerie,
            CodeInterv_83_CycleImmobilisations,
            CodeInterv_85_CycleFilialesParticipations,
            CodeInterv_87_CycleStocksEtEnCours,
            CodeInterv_88_CycleFournisseurs,
            CodeInterv_89_CycleClients,
            CodeInterv_90_CyclePersonnelEtOrga,
            CodeInterv_91_CycleEtatImpotsTaxes,
            CodeInterv_92_CycleDivers,
            CodeInterv_93_CycleFraisGeneraux,
            CodeInterv_94_CycleExceptionnel
        };
        #endregion Listes internes des codes d'intervalles

        /// <summary>
        /// Liste des ids des codes d'intervalles les plus utilisés
        /// </summary>
        public static List<short> ListeCodeIntervalleLesPlusUtilises
        {
            get
            {
                List<short> ret = new List<short>();
                ret.AddRange(ListeCodeIntervalleLesPlusUtilisesInterne);
                return ret;
            }
        }

        /// <summary>
        /// Liste des identifiants des intervalles pouvant être vide 
        /// </summary>
        public static List<short> ListeIntevallePouvantEtreVide
        {
            get
            {
                List<short> listeRet = new List<short>();
                listeRet.AddRange(ListeIntevallePouvantEtreVideInterne);
                return listeRet;
            }
        }

        /// <summary>
        /// Liste des ids d'intervalles de comptes dont un seul élémemnt doit être dans la liste des intervalles pour les classes de compte  car les
        /// </summary>
        public static List<short> ListeIntevDesClasses
        {
            get
            {
                List<short> ret = new List<short>();
                ret.AddRange(ListeIntevDesClassesInterne);
                return ret;
            }
        }

        /// <summary>
        /// Liste des comptes normalement débiteurs ou créditeurs
        /// </summary>
        public static List<short> ListeIntevNormalementCrediteurOuDebiteur
        {
            get
            {
                List<short> ret = new List<short>();
                ret.AddRange(ListeIntevNormalementCrediteurOuDebiteurInterne);
                return ret;
            }
        }

        /// <summary>
        /// liste des comptes cycles
        /// </summary>
        public static List<short> ListeIntevDesCycles
        {
            get
            {
                List<short> ret = new List<short>();
                ret.AddRange(ListeIntevDesCyclesInterne);
                return ret;
            }
        }

        /// <summary>
        /// Tester que le  compte appartient à l'intervalle de compte
        /// </summary>
        /// <param name="compteDebut">compte de début</param>
        /// <param name="compteFin">compte de fin</param>
        /// <param name="compteATester">le compte à verifier</param>
        /// <returns>True si le compte appartient à l'intervalle de compte. False si il n'appartient pas à l'intervalle de compte</returns>
        public static bool TesterAppartenanceCompteAIntervalle(string compteDebut, string compteFin, string compteATester)
        {
            if (compteATester == null)
            {
                compteATester = "";
            }

            // Digits are the only characters treated as numeric, so any letter, space or sign
            // makes a bound or an account "alphanumeric". The regex carries a match timeout so a
            // very long account string cannot stall the check.
            Regex express = new Regex("[^0123456789]", RegexOptions.None, Constants.RegexDefaultMatchTimeout);
            // Both bounds are dereferenced here, so compteDebut and compteFin must be non-null.
            // EstDansIntervalleDetail only calls this after checking that both are non-empty.
            bool isCptAlphanumerique = express.IsMatch(compteDebut) || express.IsMatch(compteFin);
            // When both bounds are purely numeric, the tested account is brought to the same width
            // and digit-only form as the bounds. The comparison then falls through to the ordinal
            // test at the end of the method.
            if (!isCptAlphanumerique)
            {
                bool isCptTestAlphanumerique = express.IsMatch(compteATester);
                // For a numeric range, every non-digit character of the tested account is replaced
                // by the CaractereCompletionCompte0 character, so it can be compared against
                // digit-only bounds.
                if (isCptTestAlphanumerique)
                {
                    compteATester = ConvertirCptAlphaEnNumerique(express, compteATester, CompteRules.CaractereCompletionCompte0);
                }
                // The tested account is completed to the length of compteDebut, so a shorter or
                // longer entry is compared at the same width as the start bound. With numeric
                // bounds, the end bound is assumed to have that same width.
                compteATester = CompteRules.CompleterCompte(compteATester, CompteRules.CaractereCompletionCompte0, compteDebut.Length);
            }
            else
            {
                // Mixed branch: at least one bound contains a non-digit. Each bound is handled on
                // its own, and the account may be completed to a different width for each side.
                bool isNumDebutLessThanCptTest = false;
                bool isNumFinGreaterThanCptTest = false;
                // Both the start bound and the account are digit-only, so only the account is
                // completed, to the start bound's length.
                if (!express.IsMatch(compteDebut) && !express.IsMatch(compteATester))
                {
                    compteATester = CompteRules.CompleterCompte(compteATester, CompteRules.CaractereCompletionCompte0, compteDebut.Length);
                }
                else
                {
                    // The start bound is alphanumeric but the account is not. The bound's
                    // non-digit characters become CaractereCompletionCompte9 and it is completed
                    // to the account's length, so the comparison stays digit against digit.
                    if (express.IsMatch(compteDebut) && !express.IsMatch(compteATester))
                    {
                        compteDebut = ConvertirCptAlphaEnNumerique(express, compteDebut, CompteRules.CaractereCompletionCompte9);
                        compteDebut = CompteRules.CompleterCompte(compteDebut, CompteRules.CaractereCompletionCompte9, compteATester.Length);
                    }
                }
                // This result is computed before compteATester may be completed again for the end
                // bound, so the start test uses the width chosen for the start side only.
                isNumDebutLessThanCptTest = (compteATester.CompareTo(compteDebut, StringComparison.OrdinalIgnoreCase) >= 0);

                // From here compteATester may already have been completed for the start bound.
                // Completing it again to compteFin's length is what makes the end test use the end
                // bound's width.
                if (!express.IsMatch(compteFin) && !express.IsMatch(compteATester))
                {
                    compteATester = CompteRules.CompleterCompte(compteATester, CompteRules.CaractereCompletionCompte0, compteFin.Length);
                }
                else
                {
                    // The end bound's non-digit characters are turned into
                    // CaractereCompletionCompte9 characters, matching the handling of an
                    // alphanumeric start bound.
                    if (express.IsMatch(compteFin) && !express.IsMatch(compteATester))
                    {
                        compteFin = ConvertirCptAlphaEnNumerique(express, compteFin, CompteRules.CaractereCompletionCompte9);
                        compteFin = CompteRules.CompleterCompte(compteFin, CompteRules.CaractereCompletionCompte9, compteATester.Length);
                    }
                    else
                    {
                        // Only the tested account is alphanumeric here. Its non-digit characters
                        // become CaractereCompletionCompte9 characters and it is completed to the
                        // end bound's length before the upper comparison.
                        if (!express.IsMatch(compteFin) && express.IsMatch(compteATester))
                        {
                            compteATester = ConvertirCptAlphaEnNumerique(express, compteATester, CompteRules.CaractereCompletionCompte9);
                            compteATester = CompteRules.CompleterCompte(compteATester, CompteRules.CaractereCompletionCompte9, compteFin.Length);
                        }
                    }
                }
                // Both limits are inclusive, and the comparison ignores case and uses ordinal
                // character order, not culture order.
                isNumFinGreaterThanCptTest = (compteATester.CompareTo(compteFin, StringComparison.OrdinalIgnoreCase) <= 0);
                return (isNumDebutLessThanCptTest && isNumFinGreaterThanCptTest);
            }
            // Numeric-range path: compteATester is already at the start bound's width. Both limits
            // are inclusive, with ordinal, case-insensitive comparison.
            return (compteATester.CompareTo(compteDebut, StringComparison.OrdinalIgnoreCase) >= 0 &&
                compteATester.CompareTo(compteFin, StringComparison.OrdinalIgnoreCase) <= 0);
        }

        /// <summary>
        /// Regarde si un compte se trouve entre deux autres comptes
        /// </summary>
        /// <param name="cptDebut">Compte de début de l'intervalle</param>
        /// <param name="cptFin">Compte de fin de l'intervalle</param>
        /// <param name="cptATester">Compte cherché parmi l'intervalle</param>
        /// <returns>bool : true si le compte appartient, false sinon</returns>
        public static bool EstCompteEntreDeuxComptes(string cptDebut, string cptFin, string cptATester)
        {
            // This is a raw ordinal comparison with no completion to a common width. For example,
            // "41" against "401".."409" gives false, because "41" sorts after "409" character by
            // character. Both bounds must be non-null.
            return (cptATester.CompareTo(cptDebut, StringComparison.OrdinalIgnoreCase) >= 0 && cptATester.CompareTo(cptFin, StringComparison.OrdinalIgnoreCase) <= 0);
        }

        /// <summary>
        /// Vérifie si un compte appartient à un type d'intervalle
        /// </summary>
        /// <param name="compte"></param>
        /// <param name="liste"></param>
        /// <returns></returns>
        public static bool EstDansIntervalle(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte compte, List<IntervalleCompte> liste)
        {
            // Delegates on the account number held in CompteInfosBase, so compte and its
            // CompteInfosBase must be non-null.
            return EstDansIntervalle(compte.CompteInfosBase.Compte, liste);
        }

        /// <summary>
        /// Vérifie si un compte appartient à un type d'intervalle
        /// </summary>
        /// <param name="compte"></param>
        /// <param name="intervalle"></param>
        /// <returns></returns>
        public static bool EstDansIntervalle(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte compte, IntervalleCompte intervalle)
        {
            // Delegates on the account number held in CompteInfosBase, so compte and its
            // CompteInfosBase must be non-null.
            return EstDansIntervalle(compte.CompteInfosBase.Compte, intervalle);
        }

        /// <summary>
        /// Regarde si un compte appartient à un intervalle.
        /// </summary>
        /// <param name="compte">string : le compte à traiter</param>
        /// <param name="intervalle">IntervalleCompte : type d'intervalle à analyser</param>
        /// <returns>bool, appartient ou pas</returns>
        public static bool EstDansIntervalle(string compte, IntervalleCompte intervalle)
        {
            bool isDansIntervalle = false;
            // A missing range definition means "not in range" rather than an error.
            if (intervalle == null)
            {
                return isDansIntervalle;
            }
            // Any one matching detail line is enough. The scan stops at the first match, and an
            // empty ListeIntervalle yields false.
            foreach (IntervalleDetail intervalleDetail in intervalle.ListeIntervalle)
            {
                if (EstDansIntervalleDetail(compte, intervalleDetail))
                {
                    isDansIntervalle = true;
                    break;
                }
            }
            return isDansIntervalle;
        }

        /// <summary>
        /// Vérifie si un compte appartient à un type d'intervalle
        /// </summary>
        /// <param name="compte"></param>
        /// <param name="liste"></param>
        /// <returns></returns>
        public static bool EstDansIntervalle(string compte, List<IntervalleCompte> liste)
        {
            // Any yields false for an empty list and throws if liste is null. A null item in the
            // list is tolerated by the overload above.
            return liste.Any(intervalle => EstDansIntervalle(compte, intervalle));
        }

        /// <summary>
        /// Regarde si un compte appartient à un intervalle détail.
        /// </summary>
        /// <param name="compte">string : le compte à traiter</param>
        /// <param name="intervalleDetail">IntervalleDetail : un élément d'intervalle</param>
        /// <returns>bool, appartient ou pas</returns>
        public static bool EstDansIntervalleDetail(string compte, IntervalleDetail intervalleDetail)
        {
            bool isDansIntervalle = false;
            // An empty account or a detail with an empty bound never matches. This guard also
            // guarantees non-null bounds to TesterAppartenanceCompteAIntervalle. intervalleDetail
            // itself must be non-null.
            if (!string.IsNullOrEmpty(compte) && !String.IsNullOrEmpty(intervalleDetail.CompteDebut) && !String.IsNullOrEmpty(intervalleDetail.CompteFin))
            {
                if (TesterAppartenanceCompteAIntervalle(intervalleDetail.CompteDebut, intervalleDetail.CompteFin, compte))
                {
                    isDansIntervalle = true;
                }
            }
            return isDansIntervalle;
        }

        /// <summary>
        /// Regarde si un compte appartient à un des intervalles de la liste fournie en paramètre.
        /// </summary>        
        /// <param name="compteATester">le compte à traiter</param>
        /// <param name="listIntervalleDetail">Liste des éléments d'intervalle</param>
        /// <returns>True, appartient sinon retourne false</returns>
        public static bool EstDansIntervalleDetail(string compteATester, List<IntervalleDetail> listIntervalleDetail)
        {
            bool isDansIntervalle = false;
            // A null or empty list yields false instead of throwing.
            if (listIntervalleDetail != null && listIntervalleDetail.HasElement())
            {
                foreach (IntervalleDetail intervalleDetail in listIntervalleDetail)
                {
                    if (EstDansIntervalleDetail(compteATester, intervalleDetail))
                    {
                        isDansIntervalle = true;
                        break;
                    }
                }
            }
            return isDansIntervalle;
        }

        /// <summary>
        /// Si un compte du listIntervalleDetail est inclus dans Compte Debut et Compte Fin de l'intervalleATester on ajoute une erreur
        /// </summary>
        /// <param name="intervalleATester">Intervalle à tester</param>
        /// <param name="listIntervalleDetail">La liste des éléments d'intervalle à traiter</param>
        /// <returns>vrai s'il y a une erreur, faux sinon</returns>
        public static BusinessResult<bool> IntervalleDetailEstDansListIntervalleDetail(IntervalleDetail intervalleATester, List<IntervalleDetail> listIntervalleDetail)
        {
            BusinessResult<bool> ret = new BusinessResult<bool>();
            ret.Value = false;
            // First direction of the overlap check: is the start of the new range inside an
            // existing detail? Only the first matching detail is reported.
            IntervalleDetail interA = ObtenirIntervalleDetailDepuisCompte(intervalleATester.CompteDebut, listIntervalleDetail);
            if (interA != null)
            {
                StringBuilder chaineIntervalleErreur = new StringBuilder();
                chaineIntervalleErreur.Append(interA.CompteDebut);
                // Error argument is the offending existing range formatted as "start-end", for
                // example "401-409".
                chaineIntervalleErreur.Append(ComptaRules.Tiret);
                chaineIntervalleErreur.Append(interA.CompteFin);
                ret.Value = true;
                ret.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.SaisieIntervallesComptesForm.IntervalleCourantDansAutresIntervalles", intervalleATester.CompteDebut, chaineIntervalleErreur.ToString());
            }
            // Same test for the end bound. When both bounds hit, two errors are recorded, possibly
            // naming the same existing range twice.
            IntervalleDetail interB = ObtenirIntervalleDetailDepuisCompte(intervalleATester.CompteFin, listIntervalleDetail);
            if (interB != null)
            {
                StringBuilder chaineIntervalleErreur = new StringBuilder();
                chaineIntervalleErreur.Append(interB.CompteDebut);
                chaineIntervalleErreur.Append(ComptaRules.Tiret);
                chaineIntervalleErreur.Append(interB.CompteFin);
                ret.Value = true;
                ret.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.SaisieIntervallesComptesForm.IntervalleCourantDansAutresIntervalles", intervalleATester.CompteFin, chaineIntervalleErreur.ToString());
            }

            return ret;
        }

        /// <summary>
        /// Regarde si l'intervalle en paramètre est défini dans la liste fournie en paramètre.
        /// </summary>
        /// <param name="compteATester">le compte à traiter</param>
        /// <param name="listIntervalleDetail">Liste des éléments d'intervalle</param>
        /// <returns>True est l'objet trouvé sinon retourne null</returns>
        public static IntervalleDetail ObtenirIntervalleDetailDepuisCompte(string compteATester, List<IntervalleDetail> listIntervalleDetail)
        {
            IntervalleDetail intevalleTrouve = null;
            // A null or empty list gives null here, without iterating.
            if (listIntervalleDetail.HasElement())
            {
                foreach (IntervalleDetail intervalleDetail in listIntervalleDetail)
                {
                    // Returns the first detail in list order that contains the account, not the
                    // narrowest one.
                    if (EstDansIntervalleDetail(compteATester, intervalleDetail))
                    {
                        intevalleTrouve = intervalleDetail;
                        break;
                    }
                }
            }
            return intevalleTrouve;
        }

        /// <summary>
        /// Regarde si l'intervalle en paramètre est défini dans la liste fournie en paramètre.
        /// </summary>
        /// <param name="compteATester">le compte à traiter</param>
        /// <param name="listIntervalleDetail">Liste des éléments d'intervalle</param>
        /// <returns>True est l'objet trouvé sinon retourne false</returns>
        public static bool EstDansListeIntervalleDetail(string compteATester, List<IntervalleDetail> listIntervalleDetail)
        {
            IntervalleDetail intervalleTrouve = ObtenirIntervalleDetailDepuisCompte(compteATester, listIntervalleDetail);
            return intervalleTrouve != null;
        }

        /// <summary>
        /// Parcours la liste d'intervalle setail à tester, si chaque compte début ou fin est inclus dans compte début et compte fin de intervalleDetail on ajoute une erreur
        /// </summary>
        /// <param name="listIntervalleDetailATester">Liste d'intervalle à tester</param>
        /// <param name="intervalleDetail">L'intervalle recherché</param>
        /// <returns>vrai s'il y a une erreur, faux sinon</returns>
        public static BusinessResult<bool> ListIntervalleDetailEstDansIntervalleDetail(List<IntervalleDetail> listIntervalleDetailATester, IntervalleDetail intervalleDetail)
        {
            BusinessResult<bool> ret = new BusinessResult<bool>();
            ret.Value = false;
            // An incomplete intervalleDetail never reports anything, because no account can fall
            // inside it.
            if (!String.IsNullOrEmpty(intervalleDetail.CompteDebut) && !String.IsNullOrEmpty(intervalleDetail.CompteFin))
            {
                StringBuilder chaineIntervalleErreur = new StringBuilder();
                chaineIntervalleErreur.Append(intervalleDetail.CompteDebut);
                chaineIntervalleErreur.Append(ComptaRules.Tiret);
                chaineIntervalleErreur.Append(intervalleDetail.CompteFin);

                // Second direction of the overlap check: does any existing bound fall inside the
                // new range? This catches a new range that fully encloses an existing one, which
                // the first direction misses.
                foreach (IntervalleDetail iterator in listIntervalleDetailATester)
                {
                    if (!String.IsNullOrEmpty(iterator.CompteDebut) && EstDansIntervalleDetail(iterator.CompteDebut, intervalleDetail))
                    {
                        ret.Value = true;
                        ret.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.SaisieIntervallesComptesForm.AutresIntervallesDansIntervalleCourant", chaineIntervalleErreur.ToString(), iterator.CompteDebut);
                        // The scan stops at the first hit, so at most one error is added by this
                        // method, even when several existing ranges are enclosed.
                        break;
                    }

                    if (!String.IsNullOrEmpty(iterator.CompteFin) && EstDansIntervalleDetail(iterator.CompteFin, intervalleDetail))
                    {
                        ret.Value = true;
                        ret.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.SaisieIntervallesComptesForm.AutresIntervallesDansIntervalleCourant", chaineIntervalleErreur.ToString(), iterator.CompteFin);
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Vérifie si les détails d'un intervalle n'est pas présent dans une autre définition de compte
        /// </summary>
        /// <param name="listeIntervalle"></param>
        /// <returns></returns>
        public static bool VerifierIntervalle(List<IntervalleDetail> listeIntervalle)
        {
            bool sontValide = true;
            if (listeIntervalle != null)
            {
                // This sorts the caller's list in place by start bound (ordinal, ignore case), so
                // the caller sees the reordered list afterwards. Every element must have a
                // non-null CompteDebut.
                listeIntervalle.Sort(delegate (IntervalleDetail a, IntervalleDetail b)
                {
                    return a.CompteDebut.CompareTo(b.CompteDebut, StringComparison.OrdinalIgnoreCase);
                });

                int count = listeIntervalle.Count;
                // Zero or one detail cannot overlap anything.
                if (count < 2)
                {
                    return true;
                }

                for (int i = 0; i < count - 1; i++)
                {
                    // After sorting, only neighbours need comparing. An end equal to the next
                    // start is accepted, so "401,409" followed by "409,419" is valid, while
                    // "401,410" followed by "409,419" is not. Each CompteFin must be non-null.
                    if (listeIntervalle[i].CompteFin.CompareTo(listeIntervalle[i + 1].CompteDebut, StringComparison.OrdinalIgnoreCase) > 0)
                    {
                        sontValide = false;
                        break;
                    }
                }
            }
            return sontValide;
        }

        /// <summary>
        /// Vérification spécifique des intervalles de compta générale pour tous les codes d'intervalle à traiter dans la liste
        /// </summary>
        /// <param name="listeIdIC"></param>
        /// <param name="listeIntervalleDeCompte"></param>
        /// <returns></returns>
        public static bool VerfierListeIC(List<short> listeIdIC, List<IntervalleCompte> listeIntervalleDeCompte)
        {
            List<IntervalleDetail> interv = new List<IntervalleDetail>();
            if (listeIdIC != null && listeIntervalleDeCompte != null)
            {
                // Details of every listed code are pooled into one list. So this checks that no
                // two ranges across the whole group overlap, not just within one code.
                foreach (int item in listeIdIC)
                {
                    // Only the first IntervalleCompte with a given code is used. Codes absent from
                    // listeIntervalleDeCompte are skipped silently.
                    IntervalleCompte intervItem = listeIntervalleDeCompte.Find(ic => ic.Code == item);
                    if (intervItem != null)
                    {
                        interv.AddRange(intervItem.ListeIntervalle);
                    }
                }
            }
            // Null inputs give an empty pool, which counts as valid.
            bool verif = VerifierIntervalle(interv);
            return verif;
        }

        /// <summary>
        /// Vérification spécifique des intervalles de classes de la compta Générale
        /// </summary>
        /// <param name="listeIntervalleDeCompte"></param>
        /// <returns></returns>
        public static bool VerifierICClasses(List<IntervalleCompte> listeIntervalleDeCompte)
        {
            // Class ranges (codes 2 to 9) must be mutually exclusive, so an account belongs to at
            // most one class.
            return VerfierListeIC(IntervalleRules.ListeIntevDesClasses, listeIntervalleDeCompte);
        }

        /// <summary>
        /// Vérification spécifique des intervalles de normalement Creditrice ou Debiteur
        /// </summary>
        /// <param name="listeIntervalleDeCompte"></param>
        /// <returns></returns>
        public static bool VerifierICCptDebOuCred(List<IntervalleCompte> listeIntervalleDeCompte)
        {
            // Codes 71 and 72 must not overlap, so no account is both normally debit and normally
            // credit.
            return VerfierListeIC(IntervalleRules.ListeIntevNormalementCrediteurOuDebiteur, listeIntervalleDeCompte);
        }

        /// <summary>
        /// Vérification spécifique des intervalles de compta générale
        /// </summary>
        /// <param name="listeIntervalleDeCompte"></param>
        /// <returns></returns>
        public static bool VerifierICCycles(List<IntervalleCompte> listeIntervalleDeCompte)
        {
            // Cycle ranges are checked together for overlap, so an account belongs to at most one
            // cycle.
            return VerfierListeIC(IntervalleRules.ListeIntevDesCycles, listeIntervalleDeCompte);
        }

        /// <summary>
        /// Détecte si des intervalles se chevauchent et retourne un Lanlavik.Data.BusinessResult le cas échéant
        /// </summary>
        /// <param name="intervalle">L'intervalle à tester</param>
        /// <param name="listIntervalle">La liste d'intervalle dans laquelle l'intervalle doit être testé</param>
        public static BusinessResult<bool> ControleChevauchementIntervalles(IntervalleDetail intervalle, List<IntervalleDetail> listIntervalle)
        {
            BusinessResult<bool> ret = new BusinessResult<bool> { Value = false };
            // Both directions are needed: the first catches partial overlaps through the new
            // bounds, the second catches existing ranges lying wholly inside the new one.
            BusinessResult<bool> resultFirst = IntervalleDetailEstDansListIntervalleDetail(intervalle, listIntervalle);
            ret.Value = resultFirst.Value;
            ret.Merge(resultFirst);

            BusinessResult<bool> resultSecond = ListIntervalleDetailEstDansIntervalleDetail(listIntervalle, intervalle);
            // The result is true if either direction found an overlap. All errors from both checks
            // are merged into the returned result.
            ret.Value = ret.Value || resultSecond.Value;
            ret.Merge(resultSecond);

            return ret;
        }

        /// <summary>
        /// Filtre la liste de comptes qui appartiennent à un des intervalles fournis en paramètre
        /// </summary>
        /// <param name="listeCompte"></param>
        /// <param name="listeIntervalle"></param>
        /// <returns></returns>
        public static List<Compte> FiltrerParIntervalle(List<Compte> listeCompte, List<IntervalleCompte> listeIntervalle)
        {
            // Returns a new list, so listeCompte itself is not changed. The order of the kept
            // accounts is preserved.
            return listeCompte.Where(compte => EstDansIntervalle(compte, listeIntervalle)).ToList();
        }

        /// <summary>
        /// Comparer Intervalle DB Référentiel et Intervalle Dossier
        /// On ne charge pas les intervalles qui es trouve déjà dans dossier
        /// </summary>
        /// <param name="listeCodeIntervDossier"></param>
        /// <param name="listeCodeIntervACharger"></param>
        public static List<short> FiltrerListeCodeIntervalleDossierEtalon(List<short> listeCodeIntervDossier, List<short> listeCodeIntervACharger)
        {
            // listeCodeIntervACharger is modified in place and returned as the same instance. A
            // null or empty dossier list leaves it untouched.
            if (!listeCodeIntervDossier.IsNullOrEmpty())
            {
                foreach (short codeId in listeCodeIntervDossier)
                {
                    // List.Remove drops only the first occurrence, so a code repeated in
                    // listeCodeIntervACharger is removed once per occurrence in the dossier list.
                    listeCodeIntervACharger.Remove(codeId);
                }
            }
            return listeCodeIntervACharger;
        }

        /// <summary>
        /// Comparer Intervalle Étalon DB Référentiel et Intervalle Dossier et remplacer ceux de l'étalon par ceux du dossier sivés
        /// </summary>
        /// <param name="ListeIntervalleEtalon"></param>
        /// <param name="ListeIntervalleDossier"></param>
        /// <returns></returns>
        public static List<IntervalleCompte> FusionnerIntervalleDossierEtEtalon(List<IntervalleCompte> ListeIntervalleEtalon, List<IntervalleCompte> ListeIntervalleDossier)
        {
            if (ListeIntervalleDossier != null && ListeIntervalleEtalon != null)
            {
                // on remplace la définition des intervalles provenant de l'Étalon par les valeurs spécifiques au dossier
                foreach (var item in ListeIntervalleEtalon)
                {
                    // Only the first dossier definition with a matching code is used.
                    var intervalleDossier = (from interv in ListeIntervalleDossier
															  where (interv.Code == item.Code)
															  select interv).FirstOrDefault();

                    // Reference items with no dossier counterpart keep their own values. Dossier
                    // codes absent from the reference list are not added to the result.
                    if (intervalleDossier != null)
                    {
                        // The reference objects are overwritten in place, so any other holder of
                        // ListeIntervalleEtalon sees the dossier values too. The returned list is
                        // the same instance.
                        item.DossierId = intervalleDossier.DossierId;
                        item.EstEtalon = intervalleDossier.EstEtalon;
                        item.EstSurchargeable = intervalleDossier.EstSurchargeable;
                        item.ListeIntervalle.Clear();
                        // The detail lines are shared with the dossier object, not copied, so
                        // later changes to a detail are visible through both.
                        item.ListeIntervalle.AddRange(intervalleDossier.ListeIntervalle);
                    }
                }
            }
            return ListeIntervalleEtalon;
        }

        /// <summary>
        /// Construi la chaine des libellés d'intervalles pour les afficher
        /// </summary>
        /// <param name="listIntervallesComptes">Liste des intervalles</param>
        /// <returns>Retourne la chaine à afficher</returns>
        public static String ConcateneIntervallesComptes(List<IntervalleDetail> listIntervallesComptes)
        {
            StringBuilder ret = new StringBuilder();
            // A null or empty list produces an empty string.
            if (listIntervallesComptes.HasElement())
            {
                foreach (IntervalleDetail intervalle in listIntervallesComptes)
                {
                    ret.Append(intervalle.CompteDebut);
                    ret.Append(ComptaRules.Virgule);
                    ret.Append(intervalle.CompteFin);
                    // Format is "start,end;start,end;", for example "401,409;411,419;". The
                    // trailing separator is removed just below.
                    ret.Append(ComptaRules.PointVirgule);
                }
                // Drops the final separator character, giving "401,409;411,419". This assumes
                // PointVirgule is a single character.
                ret.Remove(ret.Length - 1, 1);
            }
            return ret.ToString();
        }

        /// <summary>
        /// Transforme une chaine qui contient les intervalles en liste d'IntervalleDetail
        /// </summary>
        /// <param name="chaineIntervallesComptes">La chaine à transformer</param>
        /// <returns>Retourne la liste </returns>
        public static BusinessResult<List<IntervalleDetail>> SepareIntervallesComptes(string chaineIntervallesComptes)
        {
            BusinessResult<List<IntervalleDetail>> ret = new BusinessResult<List<IntervalleDetail>>();

            List<IntervalleDetail> listIntervallesComptByChaine = new List<IntervalleDetail>();
            // Only ';' separates ranges here, and ',' separates the two bounds inside a range, the
            // same layout ConcateneIntervallesComptes produces.
            char[] sepa = { ';' };
            if (!chaineIntervallesComptes.IsNullOrEmpty())
            {
                // A string without ';' must hold exactly one ','. Otherwise an error is returned
                // with an empty list, for example "401" or "401,409,419".
                if (!chaineIntervallesComptes.ContainsOneAtLeast(sepa))
                {
                    if (chaineIntervallesComptes.ToArray().Count(element => element == ',') != 1)
                    {
                        ret.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.SaisieIntervallesComptesForm.FormatChaineIncorrect", chaineIntervallesComptes);
                        ret.Value = listIntervallesComptByChaine;
                        return ret;
                    }
                }

                if (chaineIntervallesComptes.ContainsOneAtLeast(sepa))
                {
                    // Empty segments from consecutive or trailing ';' are skipped. A segment that
                    // does not split into exactly two bounds is dropped without an error, so
                    // "401,409;abc" yields one range.
                    foreach (string detail in chaineIntervallesComptes.Split(sepa, StringSplitOptions.RemoveEmptyEntries))
                    {
                        IntervalleDetail intervalleDetail = ConstruireIntervalleDetail(detail);
                        // ConstruireIntervalleDetail leaves both bounds null when a segment is
                        // malformed, which is what this test filters on.
                        if (intervalleDetail.CompteDebut != null && intervalleDetail.CompteFin != null)
                        {
                            listIntervallesComptByChaine.Add(intervalleDetail);
                        }
                    }
                }
                else
                {
                    // The single-range case has already been checked to contain exactly one ',',
                    // so both bounds get set here unless one side is empty.
                    IntervalleDetail intervalleDetail = ConstruireIntervalleDetail(chaineIntervallesComptes);
                    if (intervalleDetail != null)
                    {
                        listIntervallesComptByChaine.Add(intervalleDetail);
                    }
                }
            }
            // A null or empty input gives an empty list and no error.
            ret.Value = listIntervallesComptByChaine;
            return ret;
        }

        /// <summary>
        /// Méthode permettant d'obtenir le compte début et le compte fin de la liste d'Intervalle de comptes correspondants.
        /// </summary>
        /// <param name="listeIntervalle">Liste d'Intervalle de comptes</param>
        /// <param name="compteDebut">Valeur du compte début</param>
        /// <param name="compteFin">Valeur du compte fin</param>
        public static void ObtenirCptDebutCptFinListeInterv(List<IntervalleDetail> listeIntervalle, out string compteDebut, out string compteFin)
        {
            // Sorting a new list leaves the caller's list unchanged. The default string ordering
            // is used here, not the ordinal comparison used elsewhere in this class.
            listeIntervalle = listeIntervalle.OrderBy(p => p.CompteDebut).ToList();
            bool premierCompte = false;
            // An empty list gives empty strings for both outputs.
            compteDebut = string.Empty;
            compteFin = string.Empty;
            foreach (var item in listeIntervalle)
            {
                if (!premierCompte)
                {
                    compteDebut = item.CompteDebut;
                    premierCompte = true;
                }
                // The end is the CompteFin of the last detail in start order, not the largest end.
                // With "401,499" and "411,419", the result is "401" and "419".
                compteFin = item.CompteFin;
            }
        }

        /// <summary>
        /// Updates the dossier ID of an IntervalleCompte to the cloned Dossier ID
        /// </summary>
        /// <param name="dossierCibleId">GUID of the target Dossier</param>
        /// <param name="intervalleSource">Source Schema</param>
        /// <returns></returns>
        public static IntervalleCompte DupliquerIntervalleCompte(Guid dossierCibleId, IntervalleCompte intervalleSource)
        {
            // The source object is modified and returned as the same instance, not copied. Its
            // detail lines are left as they are.
            intervalleSource.DossierId = dossierCibleId;
            return intervalleSource;
        }

        #region Private Methods
        private static string ConvertirCptAlphaEnNumerique(Regex express, string cptAlphanumerique, char caractereCompletion)
        {
            // Every non-digit character is replaced one for one, so the length is preserved. For
            // example, with 'X' as the completion character, "41A" becomes "41X".
            return express.Replace(cptAlphanumerique, caractereCompletion.ToString());
        }

        static IntervalleDetail ConstruireIntervalleDetail(string aTransfomer)
        {
            IntervalleDetail ret = new IntervalleDetail();
            char[] sepa = { ',' };
            if (aTransfomer.ContainsOneAtLeast(sepa))
            {
                // Empty entries are removed, so "401,,409" still gives two bounds, while ",409"
                // gives one part and stays unset.
                string[] tableau = aTransfomer.Split(sepa, StringSplitOptions.RemoveEmptyEntries);
                if (tableau.Count() == 2)
                {
                    // Ordre is set to 1 for every parsed detail. TrierListeIntervalleCompteDetail
                    // can renumber the details afterwards.
                    ret.Ordre = 1;
                    ret.CompteDebut = tableau[0];
                    ret.CompteFin = tableau[1];
                }
            }
            return ret;
        }
        #endregion Private Methods

        /// <summary>
        /// Tri la liste d'intervalles dans un ordre croissant pour pouvoir en déduire l'ordre de chF
        /// </summary>
        /// <param name="intervalleCompte">IntervalleCompte à trier</param>
        public static void TrierListeIntervalleCompteDetail(IntervalleCompte intervalleCompte)
        {
            short ordre = 1;
            // Ordre is assigned 1, 2, 3... following start then end order with the default string
            // comparer. The captured counter increments once per item, and the ListeIntervalle
            // order itself is not changed.
            intervalleCompte.ListeIntervalle.OrderBy(i => i.CompteDebut).ThenBy(i=>i.CompteFin).ForEach(i => i.Ordre = ordre++);
        }
    }
}
