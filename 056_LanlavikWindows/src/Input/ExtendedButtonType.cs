namespace Lanlavik.Windows.Input
{
    /// <summary>
    /// Rôle d'un bouton étendu, dont dépend son apparence (boutons de la fenêtre de dialogue, bouton libre).
    /// </summary>
    public enum ExtendedButtonType
    {
        /// <summary>
        /// Bouton libre.
        /// </summary>
        CustomButton = 0,

        /// <summary>
        /// Bouton OK.
        /// </summary>
        OKButton,

        /// <summary>
        /// Bouton Oui.
        /// </summary>
        YesButton,

        /// <summary>
        /// Bouton Non.
        /// </summary>
        NoButton,

        /// <summary>
        /// Bouton Appliquer.
        /// </summary>
        ApplyButton,

        /// <summary>
        /// Bouton Annuler.
        /// </summary>
        CancelButton
    }
}
