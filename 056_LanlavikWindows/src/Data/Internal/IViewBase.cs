using Lanlavik.Data;

namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Vue d'une entité : contrôle des résultats métier et violations des propriétés.
    /// </summary>
    public interface IViewBase
    {
        /// <summary>
        /// Violations des propriétés de la vue, avec l'indication de leur affichage.
        /// </summary>
        PropertiesViolationCollection PropertiesViolations { get; }

        /// <summary>
        /// Prend en compte un résultat métier ; retourne vrai s'il ne porte pas d'erreur.
        /// </summary>
        bool CheckBusinessResult(BusinessResult businessResult);

        /// <summary>
        /// Entité présentée par la vue.
        /// </summary>
        object Entity { get; }
    }
}
