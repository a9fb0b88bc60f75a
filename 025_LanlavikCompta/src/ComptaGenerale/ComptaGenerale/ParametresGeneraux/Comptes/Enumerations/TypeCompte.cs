namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations
{
    /// <summary>
    /// Type d'un compte du plan comptable.
    /// </summary>
    public enum TypeCompte
    {
        /// <summary>
        /// Type non déterminé.
        /// </summary>
        NonDetermine,

        /// <summary>
        /// Compte général.
        /// </summary>
        General,

        /// <summary>
        /// Compte auxiliaire (de tiers).
        /// </summary>
        Auxiliaire,

        /// <summary>
        /// Compte centralisateur (collectif) des auxiliaires.
        /// </summary>
        Centralisateur,

        /// <summary>
        /// Compte général non lettrable.
        /// </summary>
        NonLettrable,

        /// <summary>
        /// Compte client (correspondance des imports).
        /// </summary>
        Client,

        /// <summary>
        /// Compte fournisseur (correspondance des imports).
        /// </summary>
        Fournisseur,

        /// <summary>
        /// Compte d'autres tiers, ni client ni fournisseur (correspondance des imports).
        /// </summary>
        AutresTiers,

        /// <summary>
        /// Compte divers
        /// </summary>
        Divers,

        /// <summary>
        /// Sous-compte auxiliaire par lots.
        /// </summary>
        AuxiliaireLots,

        /// <summary>
        /// Sous-compte auxiliaire analytique.
        /// </summary>
        AuxiliaireAnal,

        /// <summary>
        /// Compte normal, ni centralisateur ni unitaire.
        /// </summary>
        Normal,

        /// <summary>
        /// Compte unitaire : son numéro est gardé tel que saisi, sans complément de zéros.
        /// </summary>
        Unitaire
    }
}
