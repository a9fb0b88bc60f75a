using System;
using System.ComponentModel;
using Lanlavik.ComponentModel;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Filtre de visibilité des vues de collection : une vue métier n'est présentée que si elle porte une entité
    /// et que le filtre de visibilité de sa liste source (<see cref="IVisibleItemPathSource"/>) la garde.
    /// </summary>
    public static class CollectionViewVisibilityExtensions
    {
        /// <summary>
        /// Applique le filtre de visibilité aux vues <typeparamref name="TEntityView"/> de la vue de collection,
        /// en plus du filtre déjà posé ; les éléments d'un autre type ne sont pas concernés.
        /// </summary>
        /// <typeparam name="TEntityView">Type des vues métier</typeparam>
        /// <typeparam name="TEntity">Type des entités des vues</typeparam>
        /// <param name="collectionView">La vue de collection</param>
        public static void ApplyVisibilityFilter<TEntityView, TEntity>(this ICollectionView collectionView)
            where TEntityView : EntityViewBase<TEntity>
            where TEntity : class
        {
            if (collectionView == null || !collectionView.CanFilter)
            {
                return;
            }

            // Le filtre courant est conservé : un élément doit passer les deux.
            Predicate<object> filtreCourant = collectionView.Filter;
            IVisibleItemPathSource source = collectionView.SourceCollection as IVisibleItemPathSource;
            collectionView.Filter = item => (filtreCourant == null || filtreCourant(item)) && EstVisible<TEntityView, TEntity>(source, item);
        }

        /// <summary>
        /// Indique si un élément de la vue de collection est visible.
        /// </summary>
        /// <param name="source">La liste source, si elle porte un filtre de visibilité</param>
        /// <param name="item">L'élément</param>
        /// <returns>Vrai si l'élément est présenté</returns>
        private static bool EstVisible<TEntityView, TEntity>(IVisibleItemPathSource source, object item)
            where TEntityView : EntityViewBase<TEntity>
            where TEntity : class
        {
            TEntityView vue = item as TEntityView;
            if (vue == null)
            {
                return true;
            }

            // Une vue sans entité n'a rien à présenter.
            if (vue.Entity == null)
            {
                return false;
            }

            return source == null || source.VisibilityFilter == null || source.VisibilityFilter(vue);
        }
    }
}
