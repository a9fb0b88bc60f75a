namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes
{
    using Lanlavik.Windows.Data;

    /// <summary>
    /// Module de liste déroulante capable de proposer les éléments du dossier étalon.
    /// </summary>
    /// <typeparam name="TEntity">Type de l'entité</typeparam>
    /// <typeparam name="TEntityView">Type de la vue sur l'entité</typeparam>
    /// <typeparam name="TEtalonEntity">Type de l'entité étalon</typeparam>
    public interface IEtalonLookupModule<TEntity, TEntityView, TEtalonEntity> :
        Lanlavik.Windows.Lookups.Internal.IUILookupModule,
        Lanlavik.Windows.Lookups.Internal.ILookupModule,
        Lanlavik.Windows.Lookups.Internal.Events.ILookupEventOwner,
        Lanlavik.ComponentModel.IObjectProviderOwner,
        Lanlavik.ComponentModel.IObjectProvider,
        Lanlavik.Windows.Controls.ISearchResolver,
        Lanlavik.Windows.Controls.IFilterResolver
        where TEntity : class
        where TEntityView : EntityViewBase<TEntity>
        where TEtalonEntity : class
    {
        /// <summary>
        /// Indique si la liste étalon est sélectionnée.
        /// </summary>
        bool EstListeEtalonSelectionne { get; set; }

        /// <summary>
        /// Indique si la gestion de l'étalon est active.
        /// </summary>
        bool EstGestionEtalon { get; }

        /// <summary>
        /// Gère la sélection d'un élément étalon.
        /// </summary>
        /// <param name="etalonEntity">L'élément étalon sélectionné</param>
        /// <returns>La vue correspondante</returns>
        TEntityView GererSelectionElementEtalon(TEtalonEntity etalonEntity);

        /// <summary>
        /// Sélectionne un élément étalon.
        /// </summary>
        /// <returns>Le résultat de la sélection</returns>
        string SelectionnerElementEtalon();

        /// <summary>
        /// Les éléments étalons.
        /// </summary>
        System.ComponentModel.ICollectionView EtalonItems { get; }
    }
}
