using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Harmonisation
{
    /// <summary>
    /// Résultat de la comparaison de deux listes d'entités : les entités ajoutées, modifiées et supprimées.
    /// </summary>
    /// <typeparam name="T">Type des entités comparées.</typeparam>
    public class RetourComparaisonEntites<T>
    {
        /// <summary>
        /// Entités présentes seulement dans la nouvelle liste.
        /// </summary>
        public List<T> EntitesAjoutees { get; } = new List<T>();

        /// <summary>
        /// Entités présentes dans les deux listes et différentes (dans leur nouvelle version).
        /// </summary>
        public List<T> EntitesModifiees { get; } = new List<T>();

        /// <summary>
        /// Entités présentes seulement dans l'ancienne liste.
        /// </summary>
        public List<T> EntitesSupprimees { get; } = new List<T>();
    }
}
