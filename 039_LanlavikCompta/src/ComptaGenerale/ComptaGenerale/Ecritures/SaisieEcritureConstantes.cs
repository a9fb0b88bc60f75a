namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Constantes des écrans de saisie des écritures.
    /// </summary>
    public static class SaisieEcritureConstantes
    {
        /// <summary>
        /// Hauteur en dessous de laquelle un écran de saisie devient défilant (celle de la saisie sur pièce).
        /// </summary>
        public const double HAUTEUR_MINIMALE_FORM_SAISIE = 401;

        /// <summary>
        /// Largeur en dessous de laquelle un écran de saisie devient défilant (celle de la saisie sur pièce).
        /// </summary>
        public const double LARGEUR_MINIMALE_FORM_SAISIE = 761;
    }
}
