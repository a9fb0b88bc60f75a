using Lanlavik.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    public static class EnumerableHelperBrameRio
    {
        /// <summary>
        /// Vérifier qu'au moins une des collections passées en paramètre possède des élements
        /// </summary>
        /// <param name="listeCollection">Liste des collections à tester</param>
        /// <returns></returns>
        public static bool AreNullOrEmpty(params ICollection[] listeCollection)
        {
            var isNullOrEmpty = true;
            foreach (var collection in listeCollection)
            {
                if (collection != null && collection.Count != 0)
                {
                    isNullOrEmpty = false;
                    break;
                }
            }

            return isNullOrEmpty;
        }

        /// <summary>
        /// Ajoute ou remplace une liste d'éléments dans la source de données passée en paramètre. Les nouveaux éléments sont écrasés si ils existent déjà dans la collection.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source">Collection de données</param>
        /// <param name="addedItems">Eléments à ajouter</param>
        /// <param name="comparer">Le IEqualityComparer permettant de vérifier l'égalité des items</param>
        public static void AddOrReplaceRange<T>(this ICollection<T> source, IEnumerable<T> addedItems, IEqualityComparer<T> comparer)
        {
            if (source != null && addedItems != null)
            {
                // Every existing match is removed, then all new items are added at the end, so
                // replaced items lose their position.
                source.RemoveRange(addedItems, comparer);
                source.AddRange(addedItems);
            }
        }

        /// <summary>
        /// Ajoute ou remplace une liste d'éléments dans la source de données passée en paramètre si les nouveaux éléments n'existent pas déjà dans la collection ils sont ajoutés à la suite des éléments déjà existants sinon ils sont remplacés
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source">Collection de données</param>
        /// <param name="addedItems">Eléments à ajouter</param>
        /// <param name="comparer">Le IEqualityComparer permettant de vérifier l'égalité des items</param>
        public static void AddOrReplaceRangeKeepOrder<T>(this IList<T> source, IEnumerable<T> addedItems, IEqualityComparer<T> comparer)
        {
            if (source != null && addedItems != null)
            {
                // Both queries are lazy and are only run in the loop and the AddRange below,
                // against the source as it is then; Except also uses default equality, not the
                // comparer.
                var nouveauElement = addedItems.Where(item => !source.Any(s => comparer.Equals(item, s)));
                var elementsAMettreAJour = addedItems.Except(nouveauElement);

                foreach (var item in elementsAMettreAJour)
                {
                    // Every source entry equal to the item is overwritten, not only the first.
                    for (var i = 0; i < source.Count; i++)
                    {
                        if (comparer.Equals(source[i], item))
                        {
                            source[i] = item;
                        }
                    }
                }

                source.AddRange(nouveauElement);
            }
        }

        /// <summary>
        /// Supprime une liste d'éléments dans la source de données passée en paramètre
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source">Collection de données</param>
        /// <param name="deletedItems">Eléments à supprimer</param>
        /// <param name="comparer">Le IEqualityComparer permettant de vérifier l'égalité des items</param>
        public static void RemoveRange<T>(this ICollection<T> source, IEnumerable<T> deletedItems, IEqualityComparer<T> comparer)
        {
            if (source != null && deletedItems != null)
            {
                foreach (var item in deletedItems)
                {
                    // The matches are copied into a list first, so the collection is not changed
                    // while it is being enumerated.
                    source.RemoveRange(source.Where(t => comparer.Equals(t, item)).ToList());
                }
            }
        }

        /// <summary>
        /// Runs the action on each (child, parent) pair depth-first, child before its subtree. The
        /// root itself is never passed to the action.
        /// </summary>
        public static BusinessResult HierarchicalForEach<T>(this T source, Func<T, IEnumerable<T>> propertySelector, Action<T, T> action, Func<T, string> traductionElement, bool raiseStackOverFlow)
        {
            return HierarchicalForEachWithOutStackOverFlow(source, propertySelector, action, raiseStackOverFlow, traductionElement, 0);
        }
        private static BusinessResult HierarchicalForEachWithOutStackOverFlow<T>(this T source, Func<T, IEnumerable<T>> propertySelector, Action<T, T> action, bool raiseStackOverFlow, Func<T, string> traductionElement, int profondeur)
        {
            var br = new BusinessResult();
            // Past depth 50 an error naming the element is added and that branch stops; with
            // raiseStackOverFlow false there is no depth limit. The single & evaluates both sides.
            if (profondeur > 50 & raiseStackOverFlow)
            {
                br.AddError(BusinessErrorKindsApplicationParametree.ErreurStackOverFlowSurHierarchicalForEach, BusinessErrorResApplicationParametree.ErreursCommunes.ErreurStackOverFlowSurHierarchicalForEach, traductionElement(source));
            }
            else
            {
                IEnumerable<T> children = propertySelector(source);
                if (children != null)
                {
                    foreach (var child in children)
                    {
                        if (action != null)
                        {
                            action(child, source);
                        }
                        br.Merge(HierarchicalForEachWithOutStackOverFlow(child, propertySelector, action, raiseStackOverFlow, traductionElement, profondeur + 1));
                        // The first failing subtree stops all remaining siblings at every level
                        // above it.
                        if (!br.IsSuccess)
                        {
                            break;
                        }
                    }
                }
            }

            return br;
        }
    }
   
}
