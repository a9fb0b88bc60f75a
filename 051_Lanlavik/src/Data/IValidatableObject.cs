using System.Globalization;

namespace Lanlavik.Data
{
    /// <summary>
    /// Objet qui se valide et peut donner un avertissement à la fin de son édition.
    /// </summary>
    public interface IValidatableObject
    {
        /// <summary>
        /// Message d'avertissement à afficher à la fin de l'édition, ou null.
        /// </summary>
        string EndEditWarningMessage { get; }

        bool Validate(CultureInfo cultureInfo);
    }
}
