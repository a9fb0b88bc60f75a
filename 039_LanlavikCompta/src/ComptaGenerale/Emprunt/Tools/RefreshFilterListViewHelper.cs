using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Tools
{
    /// <summary>
    /// Helper pour l'actualisation du filtre d'un listview
    /// </summary>
    public static class RefreshFilterListViewHelper
    {
        /// <summary>
        /// Méthode pour l'actualisation de filtre
        /// </summary>
        /// <typeparam name="T">Générique de la liste</typeparam>
        /// <param name="liste">List pour laquelle on souhaite actualiser le filtre</param>
        public static void RefreshFilter<T>(ListView<T> liste) where T : Lanlavik.Data.OwnedEditableObjectBase
        {
            if (liste != null)
            {
                // Switching the flag off then on forces the filter to be evaluated again against
                // the current items; setting it to true alone may not re-run it when it is already
                // true.
                liste.Filtered = false;
                liste.Filtered = true;
            }
        }
    }
}
