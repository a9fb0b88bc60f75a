using Lanlavik.Executable;

namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Fournisseur d'exécutable pour l'injection de dépendances.
    /// </summary>
    public interface IExecutableProvider
    {
        /// <summary>
        /// Fournit un exécutable.
        /// </summary>
        /// <returns>L'exécutable demandé.</returns>
        IExecutable ObtenirExecutable();
    }
}
