namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Masque de saisie d'une écriture (fenêtre de saisie utilisée).
    /// </summary>
    public enum MasqueSaisieEcriture
    {
        /// <summary>
        /// Saisie normale (sur pièce).
        /// </summary>
        Normal,

        /// <summary>
        /// Saisie au bordereau.
        /// </summary>
        Bordereau,

        /// <summary>
        /// Saisie des achats.
        /// </summary>
        Achat,

        /// <summary>
        /// Saisie des ventes.
        /// </summary>
        Vente,

        /// <summary>
        /// Saisie de trésorerie.
        /// </summary>
        Tresorerie,

        /// <summary>
        /// Saisie des opérations diverses.
        /// </summary>
        OD
    }
}
