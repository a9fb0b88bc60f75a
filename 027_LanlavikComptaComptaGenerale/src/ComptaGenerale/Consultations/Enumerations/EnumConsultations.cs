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
        Tous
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
        Gestion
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
        Automatique = 1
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
        PlanComptable = 2
    }

    /// <summary>
    /// Period a movement consultation loads: the previous one, the next one, or the consulted one.
    /// </summary>
    public enum TypeChargementConsultationMvt
    {
        PeriodePrecedente = 0,
        PeriodeSuivante = 1,
        PeriodeConsultation = 2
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
        ParClasse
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
