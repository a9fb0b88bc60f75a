namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus
{
    using Microsoft.Windows.Controls;

    /// <summary>
    /// Positionnement du focus dans une grille.
    /// </summary>
    public interface IPositionnementFocus
    {
        /// <summary>
        /// Contexte du positionnement.
        /// </summary>
        object Contexte { get; }

        /// <summary>
        /// Donne la colonne de la grille sur laquelle positionner le focus.
        /// </summary>
        /// <param name="dg">La grille</param>
        /// <returns>La colonne</returns>
        DataGridColumn DonnerColonne(DataGrid dg);

        /// <summary>
        /// Indique si la tabulation doit être annulée.
        /// </summary>
        bool AnnulerTabulation { get; set; }
    }

    /// <summary>
    /// Positionnement du focus dans les grilles de la saisie des écritures.
    /// </summary>
    public interface ISaisieEcriturePositionnementFocus : IPositionnementFocus
    {
        /// <summary>
        /// Donne la grille concernée.
        /// </summary>
        /// <returns>La grille</returns>
        SaisieEcritureGrille DonnerEnumGrille();

        /// <summary>
        /// Donne le nom de la colonne sur laquelle positionner le focus.
        /// </summary>
        /// <param name="dg">La grille</param>
        /// <returns>Le nom de la colonne</returns>
        string DonnerNomColonne(DataGrid dg);
    }

    /// <summary>
    /// Colonnes focalisables de la grille des écritures.
    /// </summary>
    public enum SaisieEcriColonneFocalisableEcriture
    {
        /// <summary>
        /// The numbers follow the focus order of the entry grid, so a new column must not shift
        /// existing values.
        /// </summary>
        EcritureJournalCode = 0,
        EcritureJournalLibelle = 1,
        EcritureDatePiece = 2,
        EcritureNumeroPiece = 3,
        EcritureNumeroFacture = 4,
        EcritureTypeDocument = 5,
        EcritureCptContrepartieId = 6,
        EcritureLibellePiece = 7,
        EcritureDateFacture = 8,
        EcritureMtDebitContrepartie = 9,
        EcritureMtCreditContrepartie = 10,
        EcritureModeReglement = 11,
        EcritureDateEcheance = 12,
        EcritureDevise = 13,
        EcritureTauxChange = 14
    }

    /// <summary>
    /// Colonnes focalisables de la grille des mouvements.
    /// </summary>
    public enum SaisieEcriColonneFocalisableMouvement
    {
        /// <summary>
        /// Explicit values give each movement column a fixed number, so a new column goes at the
        /// end or takes an unused number.
        /// </summary>
        MouvementJour = 0,
        MouvementClasse = 1,
        MouvementCompteNumero = 2,
        MouvementCompteLibelle = 3,
        MouvementActivite = 4,
        MouvementNumeroPiece = 5,
        MouvementLibelle = 6,
        MouvementQualifiant = 7,
        MouvementDate1 = 8,
        MouvementDate2 = 9,
        MouvementQte1 = 10,
        MouvementQte2 = 11,
        MouvementNumero = 12,
        MouvementCodeTVA = 13,
        MouvementTauxTVA = 14,
        MouvementDebit = 15,
        MouvementTVADebit = 16,
        MouvementCredit = 17,
        MouvementTVACredit = 18,
        MouvementEcheance = 19
    }

    /// <summary>
    /// Grilles de la saisie des écritures.
    /// </summary>
    public enum SaisieEcritureGrille
    {
        /// <summary>
        /// Tells the focus logic which of the two entry grids a target belongs to.
        /// </summary>
        Ecriture = 0,
        Mouvement = 1
    }

    /// <summary>
    /// Colonnes focalisables de la grille de saisie du relevé bancaire.
    /// </summary>
    public enum SaisieReleveBancaireColonneFocalisableEcri
    {
        /// <summary>
        /// The numbers follow the grid's column order, including the movement-level columns shown
        /// on the statement line.
        /// </summary>
        EcritureValiditeOperation = 0,
        EcritureQualification = 1,
        EcritureCategorie = 2,
        EcritureDatePiece = 3,
        EcritureDateValeur = 4,
        EcritureTypeOperationBancaireCode = 5,
        EcritureNumeroPiece = 6,
        EcritureLibellePiece = 7,
        EcritureDateFacture = 8,
        EcritureMtDebitContrepartie = 9,
        EcritureMtCreditContrepartie = 10,
        EcritureEstVentilee = 11,
        EcritureNumeroCompte = 12,
        EcritureActivite = 13,
        EcritureLibelleMouvement = 14,
        EcritureNumeroMouvement = 15,
        EcritureMontantHt = 16,
        EcritureCodeTva = 17,
        EcritureTauxTva = 18,
        EcritureMontantTva = 19,
        EcritureDate1 = 20,
        EcritureDate2 = 21,
        EcritureQuantite1 = 22,
        EcritureQuantite2 = 23
    }
}
