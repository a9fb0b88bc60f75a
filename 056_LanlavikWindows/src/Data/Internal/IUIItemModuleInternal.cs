using System.ComponentModel;

namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Partie interne d'un module d'entité, utilisée par son manager.
    /// </summary>
    internal interface IUIItemModuleInternal : IUIModuleInternal
    {
        /// <summary>
        /// Entité courante du module.
        /// </summary>
        object CurrentEntity { get; set; }

        /// <summary>
        /// Vue de collection du module sur laquelle naviguent les commandes du manager.
        /// </summary>
        ICollectionView CollectionViewAdapterForUIModuleManager { get; }
    }
}
