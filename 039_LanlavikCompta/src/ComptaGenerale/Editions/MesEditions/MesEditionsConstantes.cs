namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions
{
    /// <summary>
    /// Constantes de la fenêtre de mes éditions.
    /// </summary>
    internal static class MesEditionsConstantes
    {
        /// <summary>
        /// Hauteur en dessous de laquelle la fenêtre devient défilante.
        /// </summary>
        internal const double HEIGHT_FORM = 401;

        /// <summary>
        /// Largeur en dessous de laquelle la fenêtre devient défilante.
        /// </summary>
        internal const double WIDTH_FORM = 761;
    }
}
