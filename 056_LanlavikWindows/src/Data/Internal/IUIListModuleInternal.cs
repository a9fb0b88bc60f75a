using System.ComponentModel;

namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Partie interne d'un module de liste d'entités, utilisée par son manager.
    /// </summary>
    internal interface IUIListModuleInternal : IUIModuleInternal
    {
        /// <summary>
        /// Vue de collection des éléments de la liste.
        /// </summary>
        ICollectionView CurrentItems { get; }
    }
}
