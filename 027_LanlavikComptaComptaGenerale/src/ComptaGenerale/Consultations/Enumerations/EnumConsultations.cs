using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations
{
    /// <summary>
    /// Enumeration pour la séparation des mvts a nouveaux
    /// </summary>
    [EnumDescription("ComptaGenerale.ComptaGenerale.Consultations.Etat")]
    public enum Etat
    {
        /// <summary>
        /// Fusion = 0 is the state held by an unset value.
        /// </summary>
        [EnumValueDescription("Fusion", 0)]
        Fusion = 0,
        [EnumValueDescription("Saisie", 1)]
        Saisie = 1,

        /// <summary>
        /// Mouvement dans son état initial
        /// </summary>
        [EnumValueDescription("Initial", 2)]
        Initial = 2,

        /// <summary>
        /// Mouvement libre de stock
        /// </summary>
        [EnumValueDescription("MvtLibre", 3)]
        MvtLibre = 3,

        /// <summary>
        /// Fusion par article
        /// </summary>
        [EnumValueDescription("FusionByPacArticle", 4)]
        FusionByPacArticle = 4,

        /// <summary>
        /// Mouvement créé
        /// </summary>
        [EnumValueDescription("Creation", 5)]
        Creation = 5,

        /// <summary>
        /// Mouvement supprimé
        /// </summary>
        [EnumValueDescription("Suppression", 6)]
        Suppression = 6,

        /// <summary>
        /// Mouvement en cours de traitement
        /// </summary>
        [EnumValueDescription("EnCours", 7)]
        EnCours = 7,

        /// <summary>
        /// Mouvement
        /// </summary>
        [EnumValueDescription("Mouvement", 8)]
        Mouvement = 8,

        /// <summary>
        /// Mouvement validé
        /// </summary>
        [EnumValueDescription("Valide", 9)]
        Valide = 9,

        /// <summary>
        /// Mouvement du brouillard analytique
        /// </summary>
        [EnumValueDescription("MvtBrouillardAnalytique", 10)]
        MvtBrouillardAnalytique = 10  
    }

    /// <summary>
    /// Énumération des modes permettant de gérer l'affichage du détail des comptes en balance.
    /// </summary>
    [EnumDescription("ComptaGenerale.ComptaGenerale.Consultations.Balances.FiltreBalanceControl")]
    public enum ModeDetailCompte
    {
        /// <summary>
        /// Le détail des comptes n'est pas affiché dans la balance
        /// </summary>
        [EnumValueDescription("ModeDetailCompteNon", 0)]
        Non,

        /// <summary>
        /// Tous les comptes sont affichés dans la balance
        /// </summary>
        [EnumValueDescription("ModeDetailCompteTous", 1)]
        Tous,

        /// <summary>
        /// Détail des comptes collectifs ou des tiers.
        /// </summary>
        [EnumValueDescription("ModeDetailCompteCollectifOuTiers", 2)]
        CollectifOuTiers,

        /// <summary>
        /// Détail des comptes généraux et collectifs.
        /// </summary>
        [EnumValueDescription("ModeDetailCompteGeneraEtCollectif", 3)]
        GeneraEtCollectif,

        /// <summary>
        /// Détail par compte centralisateur.
        /// </summary>
        [EnumValueDescription("ModeDetailCompteCentralisateur", 4)]
        Centralisateur
    }

    /// <summary>
    /// Énumération permettant de connaitre le type de consultation pour une balance.
    /// </summary>
    [EnumDescription("ComptaGenerale.ComptaGenerale.Consultations.Balances.FiltreBalanceControl")]
    public enum ModeFiscalGestion
    {
        /// <summary>
        /// Balance en fiscal.
        /// </summary>
        [EnumValueDescription("Fiscal", 0)]
        Fiscal,
        /// <summary>
        /// Balance en gestion.
        /// </summary>
        [EnumValueDescription("Gestion", 1)]
        Gestion,
        /// <summary>
        /// Balance en gestion et en fiscal.
        /// </summary>
        [EnumValueDescription("GestionEtFiscal", 2)]
        GestionEtFiscal,
        /// <summary>
        /// Consultation multi-dossiers.
        /// </summary>
        [EnumValueDescription("MultiDossiers", 3)]
        MultiDossiers
    }

    /// <summary>
    /// enumeration contenant les différents modes de lettrage que l'on peut selectionner dans les differents controls
    /// </summary>
    [EnumDescription("ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt")]
    public enum ModeLettrageConsultationMvt
    {
        /// <summary>
        /// mode lettrage manuel
        /// </summary>
        [EnumValueDescription("LettrageManuel", 0)]
        Manuel = 0,
        /// <summary>
        /// mode lettrage import
        /// </summary>
        [EnumValueDescription("LettrageImport", 2)]
        Import = 2,
        /// <summary>
        /// mode lettrage automatique
        /// </summary>
        [EnumValueDescription("LettrageAutomatique", 1)]
        Automatique = 1,
        /// <summary>
        /// mode lettrage en compte
        /// </summary>
        [EnumValueDescription("LettrageEnCompte", 3)]
        EnCompte = 3,
        /// <summary>
        /// mode lettrage quotidien
        /// </summary>
        [EnumValueDescription("LettrageQuotidien", 4)]
        Quotidien = 4,
        /// <summary>
        /// mode lettrage multi-divers
        /// </summary>
        [EnumValueDescription("LettrageMultidivers", 5)]
        Multidivers = 5
    }

    /// <summary>
    /// Origin of a linked account: one of the two stock accounts or the chart of accounts. Values 0
    /// to 2 are explicit.
    /// </summary>
    public enum OrigineCompteLie
    {
        /// <summary>
        /// Compte de stock en magasin
        /// </summary>
        [EnumValueDescription("StockMagasin", 0)]
        StockMagasin = 0,
        /// <summary>
        /// Compte de stock en cours
        /// </summary>
        [EnumValueDescription("StockEnCours", 1)]
        StockEnCours = 1,
        /// <summary>
        /// Compte provenant du plan comptable
        /// </summary>
        [EnumValueDescription("PlanComptable", 2)]
        PlanComptable = 2,
        /// <summary>
        /// Compte de charge en compensation de produits
        /// </summary>
        [EnumValueDescription("ChargeEnCompensationProduits", 3)]
        ChargeEnCompensationProduits = 3
    }

    /// <summary>
    /// Period a movement consultation loads: the previous one, the next one, or the consulted one.
    /// </summary>
    public enum TypeChargementConsultationMvt
    {
        PeriodePrecedente = 0,
        PeriodeSuivante = 1,
        PeriodeConsultation = 2,
        AjouterLignePeriode = 3,
        AjoutPeriode = 4,
        CommentairesCurrentItem = 5,
        DerniereConsultation = 6,
        PeriodeMotCleSignetVolet = 7,
        ConsultationGLAnalytique = 8
    }

    /// <summary>
    /// Énumération recensant les types de balance
    /// </summary>
    [EnumDescription("ComptaGenerale.ComptaGenerale.Consultations.Balances.FiltreBalanceControl")]
    public enum TypeBalance
    {
        /// <summary>
        /// Type de balance générale
        /// </summary>
        [EnumValueDescription("TypeBalanceGenerale", 0)]
        General,

        /// <summary>
        /// Type Balance par cycle
        /// </summary>
        [EnumValueDescription("TypeBalanceParCycle", 1)]
        ParCycle,

        /// <summary>
        /// Type de balance pas classe
        /// </summary>
        [EnumValueDescription("TypeBalanceParClasse", 2)]
        ParClasse,

        /// <summary>
        /// Type de balance globale
        /// </summary>
        [EnumValueDescription("TypeBalanceGlobale", 3)]
        Globale,

        /// <summary>
        /// Type de balance post-clôtures
        /// </summary>
        [EnumValueDescription("TypeBalancePostClotures", 4)]
        PostClotures,

        /// <summary>
        /// Type de balance variable
        /// </summary>
        [EnumValueDescription("TypeBalanceVariable", 5)]
        Variable,

        /// <summary>
        /// Type de balance par sélection de montants
        /// </summary>
        [EnumValueDescription("TypeBalanceSelectionMontants", 6)]
        SelectionMontants,

        /// <summary>
        /// Type de balance auxiliaire
        /// </summary>
        [EnumValueDescription("TypeBalanceAuxiliaire", 7)]
        Auxiliaire,

        /// <summary>
        /// Balance de la révision : balance par cycle (les cycles de révision)
        /// </summary>
        TypeBalanceRevisions = ParCycle,

        /// <summary>
        /// Balance avec écarts : balance par classe
        /// </summary>
        TypeBalanceAvecEcarts = ParClasse,

        /// <summary>
        /// Balance sans écarts : balance générale (sans intervalle)
        /// </summary>
        TypeBalanceSansEcarts = General
    }

    /// <summary>
    /// Énumeration des types de soldes [Consultations]
    /// </summary>
    [EnumDescription("ComptaGenerale.ComptaGenerale.Consultations.Balances.FiltreBalanceControl")]
    public enum TypeCptSoldes
    {
        /// <summary>
        /// There is no value 2: TousSoldes is 3. Code that treats these values as a dense 0..n-1
        /// range, such as an array index, breaks.
        /// </summary>
        [EnumValueDescription("Soldes", 0)]        Soldes = 0,
        [EnumValueDescription("NonSoldes", 1)]     NonSoldes = 1,
        [EnumValueDescription("TousSoldes", 3)]    TousSoldes = 3

    }

    /// <summary>
    /// Énumération des types de mouvements [Consultations]
    /// </summary>
    [EnumDescription("ComptaGenerale.ComptaGenerale.Consultations.Balances.FiltreBalanceControl")]
    public enum TypeMouvemente
    {
        /// <summary>
        /// These values are contiguous, 0 to 3. MouvementesPHorsAN = 2 sits between NonMouvementes
        /// and TousMvt.
        /// </summary>
        [EnumValueDescription("Mouvementes", 0)]       Mouvementes = 0,
        [EnumValueDescription("NonMouvementes", 1)]    NonMouvementes = 1,
        [EnumValueDescription("MouvementesPHorsAN", 2)]MouvementesPHorsAN = 2,
        [EnumValueDescription("TousMvt", 3)]           TousMvt = 3

    }

    /// <summary>
    /// Énumeration des types de positionnés de solde en balance [Consultations]
    /// </summary>
    [EnumDescription("ComptaGenerale.ComptaGenerale.Consultations.Balances.FiltreBalanceControl")]
    public enum TypeSolde
    {
        /// <summary>
        /// The default 0 is Debiteur, not TousPosition = 2, so an unset filter keeps debit balances
        /// only.
        /// </summary>
        [EnumValueDescription("Debiteur", 0)]       Debiteur = 0,
        [EnumValueDescription("Crediteur", 1)]      Crediteur = 1,
        [EnumValueDescription("TousPosition", 2)]   TousPosition = 2

    }

    /// <summary>
    /// Énumération des types de sous totaux en balance [Consultations]
    /// </summary>
    [EnumDescription("ComptaGenerale.ComptaGenerale.Consultations.Balances.FiltreBalanceControl")]
    public enum TypeSousTotaux
    {
        /// <summary>
        /// The default 0 is SousTotauxDetailes.
        /// </summary>
        [EnumValueDescription("SousTotauxDetailes", 0)]    SousTotauxDetailes= 0,
        [EnumValueDescription("SousTotauxUniquement", 1)]  SousTotauxUniquement = 1,
        [EnumValueDescription("SansSousTotaux", 2)]        SansSousTotaux = 2

    }
}
