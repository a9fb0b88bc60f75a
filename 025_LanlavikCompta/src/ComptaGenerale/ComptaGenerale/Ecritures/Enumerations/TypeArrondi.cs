namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Arrondi à l'unité d'un montant de TVA d'une ligne de formulaire.
    /// </summary>
    public enum TypeArrondi
    {
        /// <summary>
        /// Arrondi à l'unité supérieure.
        /// </summary>
        PlafondLePlusProche,

        /// <summary>
        /// Arrondi à l'unité inférieure.
        /// </summary>
        PlancherLePlusProche,

        /// <summary>
        /// Arrondi à l'unité la plus proche.
        /// </summary>
        LePlusProche,

        /// <summary>
        /// Montant laissé tel quel.
        /// </summary>
        AucunArrondi
    }
}
