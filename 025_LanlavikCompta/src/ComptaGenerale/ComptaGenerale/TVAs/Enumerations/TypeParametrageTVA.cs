#region Entêtes des using par défaut de l'Assembly Lanlavik.Compta.ComptaGenerale.TVAs
using System.Collections;                      // Requis pour les HashTables.
using System.Data;                             // Requis pour la manipulation des DataSets.
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel; // Pour faire des services WCF
using Lanlavik.Data; // Pour DataSourceXML et EnumDescriptionAttribute
using Lanlavik.Reporting;                        // Pour utiliser un document Word.
#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations
{
    #region TypeParametrageTVA enumeration
    /// <summary>
    /// Enumération des types de paramétrage de TVA
    /// </summary>
    [EnumDescription("")]
    [DataContract]
    public enum TypeParametrageTVA
    {
        /// <summary>
        /// Premier Param - Seuil en € du déclenchement
        /// </summary>
        [EnumValueDescription("", 0)]
        [EnumMember]
        SeuilMt = 0,

        /// <summary>
        /// Premier Param - Seuil en % du déclenchement
        /// </summary>
        [EnumValueDescription("", 1)]
        [EnumMember]
        SeuilTx = 1,

        /// <summary>
        /// Deuxieme Param - Numero du compte "TVA à décaisser"
        /// </summary>
        [EnumValueDescription("", 2)]
        [EnumMember]
        CptTVAADecaisser = 2,

        /// <summary>
        /// Troisieme Param - Numero du compte "Crédit de TVA à reporter"
        /// </summary>
        [EnumValueDescription("", 3)]
        [EnumMember]
        CptCreditTVAAReporter = 3,

        /// <summary>
        /// Troisieme Param - Numero du compte "Crédit de TVA à rembourser"
        /// </summary>
        [EnumValueDescription("", 4)]
        [EnumMember]
        CptCreditTVAARembourser = 4,

        /// <summary>
        /// Quatrieme Param - Hors dossiers "Nomal" - Code general du compte de TVA d'acompte
        /// </summary>
        [EnumValueDescription("", 5)]
        [EnumMember]
        GenMvtAcompte = 5,

        /// <summary>
        /// Quatrieme Param - Hors dossiers "Nomal" - Numero du compte de TVA d'acompte
        /// </summary>
        [EnumValueDescription("", 6)]
        [EnumMember]
        CptAcompteTVA = 6,

        /// <summary>
        /// Quatrieme Param - Hors dossiers "Nomal" - Numero du compte "Charge divers de gestion"
        /// </summary>
        [EnumValueDescription("", 7)]
        [EnumMember]
        CptChargeDiversGestion = 7,

        /// <summary>
        /// Quatrieme Param - Hors dossiers "Nomal" - Numero du compte "Produit divers de gestion"
        /// </summary>
        [EnumValueDescription("", 8)]
        [EnumMember]
        CptProduitDiversGestion = 8,

        /// <summary>
        /// Code TVA par défaut pour les clients
        /// </summary>
        [EnumValueDescription("", 9)]
        [EnumMember]
        CodeTVADefautClient = 9,

        /// <summary>
        /// Code TVA par défaut pour les clients
        /// </summary>
        [EnumValueDescription("", 10)]
        [EnumMember]
        TxTVADefautClient = 10,

        /// <summary>
        /// Code TVA par défaut pour les fournisseurs
        /// </summary>
        [EnumValueDescription("", 11)]
        [EnumMember]
        CodeTVADefautFournisseur = 11,

        /// <summary>
        /// Code TVA par défaut pour les fournisseurs
        /// </summary>
        [EnumValueDescription("", 12)]
        [EnumMember]
        TxTVADefautFournisseur = 12,

        /// <summary>
        /// Code TVA par défaut pour les autres
        /// </summary>
        [EnumValueDescription("", 13)]
        [EnumMember]
        CodeTVADefautAutre = 13,

        /// <summary>
        /// Code TVA par défaut pour les autres
        /// </summary>
        [EnumValueDescription("", 14)]
        [EnumMember]
        TxTVADefautAutre = 14,

        /// <summary>
        /// Seuil de controle de différence de solde avant/après déclaration
        /// </summary>
        [EnumValueDescription("", 15)]
        [EnumMember]
        SeuilDiffSoldeCtrl = 15,

        /// <summary>
        /// Journal par défaut dans lequel écrire les écritures de régularisation
        /// </summary>
        [EnumValueDescription("", 16)]
        [EnumMember]
        JournalDefautEcriRegul = 16,

        /// <summary>
        /// Mode de régularisation des debits/crédits à l'encaissement
        /// </summary>
        [EnumValueDescription("", 17)]
        [EnumMember]
        ModeRegulEncais = 17,

        /// <summary>
        /// Autoriser le calcul de pointage d'un exercice sur tous les modes
        /// </summary>
        [EnumValueDescription("", 18)]
        [EnumMember]
        CalculPointageExistantAutorise = 18,

        /// <summary>
        ///  Liste des journaux à exclure des associations de TVA
        /// </summary>
        [EnumValueDescription("", 19)]
        [EnumMember]
        ListeJnxExclusAffectation = 19,

        /// <summary>
        /// Autres éléments à déduire issus des antérieurs.
        /// </summary>
        [EnumValueDescription("", 20)]
        [EnumMember]
        CptTVAAntDeduite = 20,

        /// <summary>
        /// Sommes et ajouts à l'impôt.
        /// </summary>
        [EnumValueDescription("", 21)]
        [EnumMember]
        CptSommeAjout = 21,

        /// <summary>
        /// Attestation de mobiliser le crédit dʼimpôt et dʼen tolérer lʼimputation
        /// </summary>
        [EnumValueDescription("", 22)]
        [EnumMember]
        CptTVAAutrededuire = 22,

        /// <summary>
        /// Sommes à imputer
        /// </summary>
        [EnumValueDescription("", 23)]
        [EnumMember]
        CptSommeAImputer = 23,

        /// <summary>
        /// Remboursements non provisionnes
        /// </summary>
        [EnumValueDescription("", 24)]
        [EnumMember]
        CptRembtProvisionnel = 24,

        /// <summary>
        /// Taxe ADAR
        /// </summary>
        [EnumValueDescription("", 25)]
        [EnumMember]
        CptTaxeADAR = 25,

        /// <summary>
        /// Autres taxes assimilées
        /// </summary>
        [EnumValueDescription("", 26)]
        [EnumMember]
        CptAutresTaxesAssimilees = 26,

        /// <summary>
        ///  Modes de calcul non disponibles à la déclaration
        /// </summary>
        [EnumValueDescription("", 27)]
        [EnumMember]
        ModesCalculExclusDecl = 27,

        /// <summary>
        ///  Autoriser tous les modes de calcul à la déclaration
        /// </summary>
        [EnumValueDescription("", 28)]
        [EnumMember]
        AutoriserTousModesCalcul = 28,

        /// <summary>
        /// TVA des prestations vendues encaissées
        /// </summary>
        [EnumValueDescription("", 29)]
        [EnumMember]
        TVAVenteEncaissement = 29,

        /// <summary>
        /// Visa implicite sur les déclarations de TVA
        /// </summary>
        [EnumValueDescription("", 30)]
        [EnumMember]
        ValidationDefEcrTVA = 30,

        /// <summary>
        /// Taxe ADAR pour paiements non annuels
        /// </summary>
        [EnumValueDescription("", 31)]
        [EnumMember]
        CptTaxeADARNonAnnuelle = 31,

        /// <summary>
        /// TVA complémentaire à décaisser pour taxe ADAR non annuelle
        /// </summary>
        [EnumValueDescription("", 32)]
        [EnumMember]
        CptTVAADecaisserBtoC = 32,

        /// <summary>
        /// Premier taux de TVA
        /// </summary>
        [EnumValueDescription("", 33)]
        [EnumMember]
        Taux1 = 33,

        /// <summary>
        /// Deuxième taux de TVA
        /// </summary>
        [EnumValueDescription("", 34)]
        [EnumMember]
        Taux2 = 34,

        /// <summary>
        /// Troisième taux de TVA
        /// </summary>
        [EnumValueDescription("", 35)]
        [EnumMember]
        Taux3 = 35,

        /// <summary>
        /// Taux unique pour toute la comptabilité
        /// </summary>
        [EnumValueDescription("", 36)]
        [EnumMember]
        TauxUniqueTouteLaComptabilite = 36,

        /// <summary>
        /// Taux du remboursement forfaitaire
        /// </summary>
        [EnumValueDescription("", 37)]
        [EnumMember]
        TauxRemboursementForfaitaire = 37,

        /// <summary>
        /// Journal des saisies mobiles
        /// </summary>
        [EnumValueDescription("", 38)]
        [EnumMember]
        JournalMobile = 38,

        /// <summary>
        /// Période de désactivation de la TVA
        /// </summary>
        [EnumValueDescription("", 39)]
        [EnumMember]
        PeriodeDesactiveTVA = 39,

        /// <summary>
        /// Mode de ventilation des taux de TVA
        /// </summary>
        [EnumValueDescription("", 40)]
        [EnumMember]
        ModeVentileTaux = 40,

        /// <summary>
        /// Etendre le champ de base aux TVA sur encaissements acquittées sur d'autres périodes
        /// </summary>
        [EnumValueDescription("", 41)]
        [EnumMember]
        EtendreChampBaseAuxTVAsEncaissementsAcquittesAutresPeriodes = 41
    }
    #endregion
}
