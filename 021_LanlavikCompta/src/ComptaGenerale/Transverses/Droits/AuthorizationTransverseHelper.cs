namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
    using Lanlavik.Rights;

    /// <summary>
    /// Droits transverses des éléments d'écran (boutons de barre d'outils) rattachés à une fonction métier.
    /// </summary>
    public static class AuthorizationTransverseHelper
    {
        /// <summary>
        /// Indique si un bouton de barre d'outils est actif pour le droit de sa fonction : comme le gestionnaire des
        /// fonctions, une fonction inconnue (droit null) ne restreint pas l'élément ; sinon seul le droit complet l'active.
        /// </summary>
        /// <param name="rightType">Droit de la fonction (<see cref="FunctionManagerHelper.GetFunctionRightType"/>)</param>
        public static bool EstToolBarItemEnabled(RightType? rightType)
        {
            return !rightType.HasValue || rightType.Value == RightType.Update;
        }
    }
}
