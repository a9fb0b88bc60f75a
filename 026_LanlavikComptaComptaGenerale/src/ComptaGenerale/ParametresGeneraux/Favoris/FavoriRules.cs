

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris
{
    #region Classe FavoriRules
    /// <summary>
    /// Classe regroupant les méthodes de validation des données de la classe <see cref="Favori"/>.
    /// </summary>
    public static class FavoriRules
    {
        #region Méthodes statiques

        #region Méthodes statiques publiques

        /// <summary>
        /// Méthode qui vérifie si un numéro d'ordre est compris entre 1 et 999.<br/>
        /// Retourne <code>true</code> si c'est le cas, <code>false</code> sinon.
        /// </summary>
        /// <param name="noOrdre">Numéro d'ordre du favori.</param>
        /// <returns><code>true</code> si noOrdre est compris entre 1 et 999, <code>false</code> sinon.</returns>
        public static bool EstComprisEntre1et999(int noOrdre)
        {
            // Bounds 1 and 999 are both accepted; 0, negative numbers and 1000 are rejected.
            return noOrdre > 0 && noOrdre < 1000;
        }
        #endregion
        #endregion
    }
    #endregion
}
