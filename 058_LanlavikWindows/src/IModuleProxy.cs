using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Représente un proxy sur un module dont l'utilisateur n'a pas la responsabilité de la gestion de cycle de vie.
    /// </summary>
    /// <remarks>
    /// Un proxy sur un module peut accessoirement servir à représenter des possibilité du module non prévues lors de la conception du module.
    /// </remarks>
    public interface IModuleProxy
    {
        /// <summary>
        /// Execute le proxy.
        /// </summary>
        /// <param name="param">Paramettre</param>
        /// <returns>Résultat de l'éxecution</returns>
        /// <remarks>
        /// Execution éphèmère au besoin d'un module. L'objet retourné peut etre partiellement initialisé, partiellement edité ou autre cas, le but recherché etant d'obtenir le résultat de l'execution du module sous un angle donné.
        /// </remarks>
        object Execute(object param);
    }
}
