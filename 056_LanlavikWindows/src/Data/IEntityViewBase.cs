using System.Globalization;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Vue d'une entité dans un module.
    /// </summary>
    public interface IEntityViewBase
    {
        /// <summary>
        /// Module de la vue.
        /// </summary>
        IUIModule Module { get; }

        /// <summary>
        /// Indique si la vue est sélectionnée.
        /// </summary>
        bool IsSelected { get; set; }

        /// <summary>
        /// Valide la vue ; retourne vrai si elle ne porte pas d'erreur.
        /// </summary>
        bool Validate(CultureInfo cultureInfo);
    }
}
