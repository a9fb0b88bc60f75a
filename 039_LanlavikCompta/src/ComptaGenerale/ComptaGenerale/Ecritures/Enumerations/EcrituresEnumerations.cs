namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Couleur de brosse utilisée pour l'affichage.
    /// </summary>
    [DataContract]
    public enum CouleurBrosse
    {
        /// <summary>
        /// The DataContract attribute lets this enum be serialized, so the numbers must stay stable
        /// for data already exchanged.
        /// </summary>
        Noir = 0,
        Rouge = 1,
        Bleu = 2
    }

    /// <summary>
    /// Etat d'une écriture en saisie.
    /// </summary>
    [DataContract]
    public enum EtatEcriture
    {
        /// <summary>
        /// The DataContract attribute makes these values part of the serialized contract, so they
        /// must not be renumbered.
        /// </summary>
        EnAjout = 0,
        EnModification = 1,
        Confirmee,
        Creation,
        Edition,
        EnCreation,
        EnSaisie,
        Enregistree,
        Equilibree,
        Inexistant,
        Nouvelle,
        Temporaire
    }

    /// <summary>
    /// Etat d'un mouvement en saisie.
    /// </summary>
    public enum EtatMouvement
    {
        /// <summary>
        /// Explicit values make the numeric value of each state part of the contract.
        /// </summary>
        Ajout = 0,
        Insertion = 1,
        Modification = 2
    }

    /// <summary>
    /// Nom de la colonne sur laquelle positionner le focus.
    /// </summary>
    public enum NomColonneFocus
    {
        LibelleMouvement = 0,
        CompteId = 1,
        DateFacture = 2,
        NumeroPiece = 3,
        /// <summary>
        /// MauvaiseColonne marks a target that is not one of the focusable columns.
        /// </summary>
        MauvaiseColonne = 4
    }

    /// <summary>
    /// Portée d'un droit sur une donnée de mouvement.
    /// </summary>
    public enum TypeDroitDonneeMouvement
    {
        /// <summary>
        /// Colonne applies the right to the whole column, Cellule to a single cell.
        /// </summary>
        Colonne = 0,
        Cellule = 1
    }
}
