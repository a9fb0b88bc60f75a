using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.CFGIP.Common.Modules
{
    /// <summary>
    /// Interface d'un module possèdant des filtres.
    /// </summary>
    /// <typeparam name="TEntity">Type de l'entité gérée par le module.</typeparam>
    /// <typeparam name="TEntityView">Type de la vue gérée par le module.</typeparam>
    
    internal interface IModuleAvecFiltre<TEntity, TEntityView>
        where TEntity : class
        where TEntityView : ViewBase<TEntity>
    {
        /// <summary>
        /// Accède aux filtres du module.
        /// </summary>
        TEntityView Filtres
        { get; }
    }
}
