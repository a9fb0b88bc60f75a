/*
 * Extension methods over sequences, lists and trees: small counting and lookup helpers, in-place
 * edits of collections that do nothing on null input, and a family of depth-first walks over trees
 * whose children come from a caller-supplied propertySelector. Each tree walk recurses once per
 * level, calling itself on each child sequence. Most plain walks handle a node before its
 * children, while the NPI walks handle children first. Walks that can stop early signal it by
 * returning false, which each level passes straight up so the whole walk ends. The Select and
 * Where walks build a complete List before returning instead of yielding lazily.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace System.Collections.Generic
{
    public static class IEnumerableExtensions
    {
        /// <summary>
        /// Yields 0, 1 or 2, which HasOnlyOneElement and HasMoreOneElement compare against, so a
        /// long or endless source is read at most two elements deep.
        /// </summary>
        private static int Count2Max<T>(this IEnumerable<T> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            // 2 comme valeur max => 0, 1, >1 => optimisation pour éviter de compter tout les éléments
            return source.Take(2).Count();
        }

        public static bool HasOnlyOneElement<T>(this IEnumerable<T> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            return (Count2Max(source) == 1);
        }

        public static bool HasMoreOneElement<T>(this IEnumerable<T> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            return (Count2Max(source) == 2);
        }

        public static bool HasElement<T>(this IEnumerable<T> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            // Take(1) bounds the read to one element; an empty source gives false.
            return source.Take(1).Any();
        }

        /// <summary>
        /// Returns the element right after the first one matching the predicate, e.g. [a, b, c]
        /// with x == b gives c; no match, or a match in last position, gives default(T).
        /// </summary>
        public static T Next<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            bool retour = false;
            using (IEnumerator<T> enumerator = source.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    // retour is set one step before the element it returns, so the match itself is
                    // never returned.
                    if (retour)
                    {
                        return enumerator.Current;
                    }
                    if (predicate(enumerator.Current))
                    {
                        retour = true;
                    }
                }
            }
            return default(T);
        }

        /// <summary>
        /// Reversing makes Next find the element before the last match in source order, e.g. [a, b,
        /// c, b] with x == b reverses to [b, c, b, a] and returns c.
        /// </summary>
        public static T Previous<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            return source.Reverse().Next(predicate);
        }

        /// <summary>
        /// Splits into consecutive lists of taille elements, the last one shorter if needed, e.g. 5
        /// elements with taille 2 give [2, 2, 1].
        /// </summary>
        public static IEnumerable<List<T>> Partition<T>(this IEnumerable<T> source, int taille)
        {
            List<T> retour = null;
            int compteur = 0;

            foreach (T element in source)
            {
                // The list is created only when an element arrives, so an exact multiple of taille
                // ends with no empty trailing list.
                if (retour == null)
                {
                    retour = new List<T>(taille);
                }

                retour.Add(element);
                // compteur cycles 0..taille-1 and hits 0 exactly when the current list holds
                // taille elements.
                compteur = (compteur + 1) % taille;
                if (compteur == 0)
                {
                    yield return retour;
                    retour = null;
                }
            }

            if (retour != null)
            {
                yield return retour;
            }
        }

        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            // A null source or action is ignored rather than raising an error.
            if (source != null && action != null)
            {
                foreach (T value in source)
                {
                    action(value);
                }
            }
        }

        /// <summary>
        /// Chaîne formée des éléments mis bout à bout, sans séparateur ; une liste null donne une
        /// chaîne vide.
        /// </summary>
        public static string ListToString(this IEnumerable<string> source)
        {
            return source == null ? string.Empty : string.Concat(source);
        }

        /// <summary>
        /// Inverse de <see cref="ListToString"/> : la chaîne forme l'unique élément de la liste ;
        /// une chaîne null ou vide donne une liste vide.
        /// </summary>
        public static List<string> StringToList(this string source)
        {
            List<string> liste = new List<string>();
            if (!string.IsNullOrEmpty(source))
            {
                liste.Add(source);
            }
            return liste;
        }

        public static void RemoveWhere<T>(this ICollection<T> source, Func<T, bool> predicate)
        {
            if (predicate != null && source != null)
            {
                // ToList materializes the matches first, because removing from the collection
                // while Where still enumerates it would invalidate that enumeration; each match
                // then removes one occurrence, so duplicates are all removed.
                source.RemoveRange(source.Where(predicate).ToList());
            }
        }

        public static void Replace<T>(this IList<T> source, T oldValue, T newValue)
        {
            if (source != null)
            {
                // Only the first occurrence is replaced; an absent oldValue gives IndexOf -1,
                // which the index overload ignores.
                source.Replace(source.IndexOf(oldValue), newValue);
            }
        }

        public static void Replace<T>(this IList<T> source, int indexOldValue, T newValue)
        {
            if (source != null && indexOldValue >= 0)
            {
                // Remove then insert at the same index keeps every other element in place; an
                // index at or past Count is passed on to RemoveAt unchecked.
                source.RemoveAt(indexOldValue);
                source.Insert(indexOldValue, newValue);
            }
        }

        public static void InsertAt<T>(this IList<T> source, int index, T element)
        {
            if (source != null)
            {
                // An index past the end appends instead of failing; an index equal to Count
                // reaches Insert, which also appends.
                if (index > source.Count)
                {
                    source.Add(element);
                }
                else
                {
                    source.Insert(index, element);
                }
            }
        }

        public static void AddRange<T>(this ICollection<T> source, IEnumerable<T> addedItems)
        {
            if (source != null && addedItems != null)
            {
                foreach (T element in addedItems)
                {
                    source.Add(element);
                }
            }
        }

        public static void RemoveRange<T>(this ICollection<T> source, IEnumerable<T> deletedItems)
        {
            if (source != null && deletedItems != null)
            {
                foreach (T element in deletedItems)
                {
                    // Remove drops a single occurrence per item, so listing a value twice removes
                    // two copies.
                    source.Remove(element);
                }
            }
        }

        /// <summary>
        /// Appends action(i) for i from start to start + count - 1, e.g. start 3 and count 2 append
        /// action(3) then action(4); count of zero or less adds nothing.
        /// </summary>
        public static void AddValues<T>(this IList<T> source, int start, int count, Func<int, T> action)
        {
            if (source != null && count > 0)
            {
                for (int i = start; i < start + count; i++)
                {
                    source.Add(action(i));
                }
            }
        }

        /// <summary>
        /// Returns the declared values of e's enum type whose bits are all set in e, leaving out e
        /// itself and zero, e.g. with Read = 1, Write = 2, ReadWrite = 3, ReadWrite gives Read and
        /// Write.
        /// </summary>
        public static IEnumerable<Enum> GetFlags(this Enum e)
        {
            return Enum.GetValues(e.GetType()).Cast<Enum>().Where(v => !v.Equals(e) && (int)(object)v != 0 && e.HasFlag(v));
        }

        public static bool ContainsAny<T>(this IEnumerable<T> source, params T[] values)
        {
            // A null source gives false, and so does an empty values array.
            return source != null && source.Any(t => values.Contains(t));
        }

        public static bool ContainsAll<T>(this IEnumerable<T> source, params T[] values)
        {
            // A null source gives false; an empty values array gives true for any non-null source.
            // The source is searched once per value.
            return source != null && values.All(t => source.Contains(t));
        }

        /// <summary>
        /// Keeps only elements that convert to TCible with as, so null elements and elements of
        /// other types are dropped; both type arguments must be given explicitly.
        /// </summary>
        public static IEnumerable<TCible> Cast<TSource, TCible>(this IEnumerable<TSource> source) where TCible : class, TSource
        {
            foreach (TSource value in source)
            {
                TCible tmp = value as TCible;
                if (tmp != null)
                {
                    yield return tmp;
                }
            }
        }

        public static IEnumerable<TSource> WhereMin<TSource, TProperty>(this IEnumerable<TSource> source, Func<TSource, TProperty> selecteur)
        {
            // retour is not materialized, so selecteur runs over the source once for Min and again
            // each time the result is enumerated; all elements tied at the minimum come out in
            // source order.
            var retour = source.Select(s => Tuple.Create(s, selecteur(s)));
            var minValue = retour.Min(t => t.Item2);
            return retour.Where(s => object.Equals(s.Item2, minValue)).Select(t => t.Item1);
        }

        /// <summary>
        /// Returns the first element carrying the greatest selected value. An empty source throws.
        /// </summary>
        public static TSource WhereMax<TSource, TProperty>(this IEnumerable<TSource> source, Func<TSource, TProperty> selecteur)
        {
            // ToList evaluates selecteur once per element, reused by both Max and the filter.
            var retour = source.Select(s => Tuple.Create(s, selecteur(s))).ToList();
            var maxValue = retour.Max(t => t.Item2);
            return retour.Where(s => object.Equals(s.Item2, maxValue)).Select(t => t.Item1).First();
        }

        /// <summary>
        /// Returns the first element matching the predicate, or null when none does.
        /// </summary>
        public static T FirstOrNull<T>(this IEnumerable<T> source, Func<T, bool> predicate) where T : class
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            foreach (T element in source)
            {
                if (predicate(element))
                {
                    return element;
                }
            }
            return null;
        }

        public static T HierarchicalFirstOrDefault<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> propertySelector, Func<T, bool> predicat)
        {
            T retour = default(T);
            if (predicat != null)
            {
                // The lambda returns true on the first match, which stops the pre-order walk, so
                // retour holds the first match met from the top of the tree down.
                source.HierarchicalForEach(propertySelector, null, t =>
                {
                    if (predicat(t))
                    {
                        retour = t;
                        return true;
                    }
                    return false;
                });
            }
            else
            {
                // Without a predicate only the first top-level element is returned, without
                // looking at children.
                retour = source.FirstOrDefault();
            }
            return retour;
        }

        public static void HierarchicalForEach<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> propertySelector, Action<T> action)
        {
            HierarchicalForEach(source, propertySelector, action, null);
        }

        public static void HierarchicalForEachWithStop<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> propertySelector, Func<T, bool> stopForEach)
        {
            HierarchicalForEach(source, propertySelector, null, stopForEach);
        }

        /// <summary>
        /// Pre-order walk: stopForEach runs before action, so the element that stops the walk is
        /// not acted on, and false from any depth ends the loops of every level above it.
        /// </summary>
        public static bool HierarchicalForEach<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> propertySelector, Action<T> action, Func<T, bool> stopForEach)
        {
            foreach (T value in source)
            {
                if (stopForEach != null && stopForEach(value))
                {
                    return false;
                }

                if (action != null)
                {
                    action(value);
                }

                IEnumerable<T> childs = propertySelector != null ? propertySelector(value) : null;
                if (childs != null && !childs.HierarchicalForEach(propertySelector, action, stopForEach))
                {
                    return false;
                }
            }
            return true;
        }

        public static void HierarchicalForEach<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> propertySelector, Func<T, bool> skipAction)
        {
            foreach (T value in source)
            {
                // skipAction is both the visitor and the filter: false prunes that element's
                // subtree while its siblings are still visited.
                if (skipAction == null || skipAction(value))
                {
                    if (propertySelector != null)
                    {
                        IEnumerable<T> childs = propertySelector(value);
                        if (childs != null)
                        {
                            childs.HierarchicalForEach(propertySelector, skipAction);
                        }
                    }
                }
            }
        }

        public static void HierarchicalForEach<T>(this T source, Func<T, IEnumerable<T>> propertySelector, Func<T, bool> skipAction)
        {
            // Wraps the single root in a list so the sequence overload walks it together with its
            // descendants.
            new List<T>() { source }.HierarchicalForEach(propertySelector, skipAction);
        }

        /// <summary>
        /// Concatenates selector results in pre-order: a node's results come before those of its
        /// descendants.
        /// </summary>
        public static IEnumerable<TResult> HierarchicalSelectMany<T, TResult>(this IEnumerable<T> source, Func<T, IEnumerable<T>> propertySelector, Func<T, IEnumerable<TResult>> selector)
        {
            List<TResult> retour = new List<TResult>();
            foreach (T value in source)
            {
                retour.AddRange(selector(value));

                if (propertySelector != null)
                {
                    IEnumerable<T> childs = propertySelector(value);
                    if (childs != null)
                    {
                        retour.AddRange(childs.HierarchicalSelectMany(propertySelector, selector));
                    }
                }
            }

            return retour;
        }

        public static IEnumerable<T> HierarchicalSelect<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> propertySelector)
        {
            return HierarchicalSelect(source, propertySelector, t => t);
        }

        /// <summary>
        /// Flattens the tree in pre-order, e.g. A with children B and C, and B with child D, gives
        /// A, B, D, C.
        /// </summary>
        public static IEnumerable<TResult> HierarchicalSelect<T, TResult>(this IEnumerable<T> source, Func<T, IEnumerable<T>> propertySelector, Func<T, TResult> selector)
        {
            List<TResult> retour = new List<TResult>();
            foreach (T value in source)
            {
                retour.Add(selector(value));

                if (propertySelector != null)
                {
                    IEnumerable<T> childs = propertySelector(value);
                    if (childs != null)
                    {
                        retour.AddRange(childs.HierarchicalSelect(propertySelector, selector));
                    }
                }
            }

            return retour;
        }

        public static IEnumerable<T> HierarchicalWhere<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> childrenSelector, Predicate<T> predicate)
        {
            var results = new List<T>();

            // A node that fails the predicate still has its children searched.
            foreach (var item in source)
            {
                if (predicate(item))
                    results.Add(item);

                if (childrenSelector != null)
                {
                    var children = childrenSelector(item);
                    if (children != null)
                        results.AddRange(HierarchicalWhere(children, childrenSelector, predicate));
                }
            }
            return results;
        }

        public static IEnumerable<T> HierarchicalWhereWhile<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> propertySelector, Func<T, bool> wherePredicate, Func<T, bool> whilePredicate)
        {
            bool stop = false;
            List<T> result = new List<T>();
            // The list-aware form of whilePredicate is wrapped here, ignoring the list; result and
            // stop are shared by ref across every recursion level.
            HierarchicalWhereWhile(source, propertySelector, wherePredicate, (t, liste) => whilePredicate(t), ref result, ref stop);
            return result;
        }

        private static void HierarchicalWhereWhile<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> propertySelector, Func<T, bool> wherePredicate, Func<T, List<T>, bool> whilePredicate, ref List<T> result, ref bool stop)
        {
            foreach (T item in source)
            {
                // whilePredicate is checked before wherePredicate, so the element that ends the
                // walk is neither added nor descended into; once stop is set, each enclosing loop
                // also returns on its next element.
                if (stop || (whilePredicate != null && !whilePredicate(item, result)))
                {
                    stop = true;
                    return;
                }

                if (wherePredicate != null && wherePredicate(item))
                {
                    result.Add(item);
                }

                if (propertySelector != null)
                {
                    IEnumerable<T> children = propertySelector(item);
                    if (children != null)
                    {
                        HierarchicalWhereWhile(children, propertySelector, wherePredicate, whilePredicate, ref result, ref stop);
                    }
                }
            }
        }

        public static IEnumerable<T> HierarchicalWhereWhileTake<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> propertySelector, Func<T, bool> wherePredicate, Func<T, bool> whilePredicate, int count)
        {
            bool stop = false;
            List<T> result = new List<T>();
            // The count test runs before each element, so at most count results are collected,
            // e.g. with count 2, the element visited after the second match ends the walk; count 0
            // returns an empty list.
            HierarchicalWhereWhile(source, propertySelector, wherePredicate, (t, liste) => liste.Count < count && whilePredicate(t), ref result, ref stop);
            return result;
        }

        /// <summary>
        /// actionEntree runs before a node's children and actionSortie after them; no branch yields
        /// false on its own, so the result is true whenever the walk finishes.
        /// </summary>
        public static bool HierarchicalForEachDoubleAction<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> propertySelector, Action<T> actionEntree, Action<T> actionSortie)
        {
            foreach (T value in source)
            {
                if (actionEntree != null)
                {
                    actionEntree(value);
                }

                IEnumerable<T> childs = propertySelector != null ? propertySelector(value) : null;
                if (childs != null && !childs.HierarchicalForEachDoubleAction(propertySelector, actionEntree, actionSortie))
                {
                    return false;
                }

                if (actionSortie != null)
                {
                    actionSortie(value);
                }
            }
            return true;
        }

        /// <summary>
        /// Top-level items get default(T) as their parent; the single-item overload then passes
        /// (child, parent) for every descendant.
        /// </summary>
        public static void HierarchicalForEach<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> propertySelector, Action<T, T> action)
        {
            foreach (T value in source)
            {
                if (action != null)
                {
                    action(value, default(T));
                }

                value.HierarchicalForEach(propertySelector, action);
            }
        }

        public static void HierarchicalForEach<T>(this T source, Func<T, IEnumerable<T>> propertySelector, Action<T, T> action)
        {
            // propertySelector is called here without a null check.
            IEnumerable<T> childs = propertySelector(source);
            if (childs != null)
            {
                foreach (T value in childs)
                {
                    if (action != null)
                    {
                        action(value, source);
                    }
                    value.HierarchicalForEach(propertySelector, action);
                }
            }
        }

        /// <summary>
        /// The NPI walk visits children before their parent; the lambda records a matching element
        /// and returns false for it, while any element for which it returns true ends the walk.
        /// </summary>
        public static T HierarchicalLastOrDefault<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> propertySelector, Func<T, bool> predicat)
        {
            T retour = default(T);
            if (predicat != null)
            {
                source.HierarchicalForEachNPI(propertySelector, null, t =>
                {
                    if (predicat(t))
                    {
                        retour = t;
                        return false;
                    }
                    return true;
                });
            }
            else
            {
                // As in HierarchicalFirstOrDefault, a missing predicate returns only the first
                // top-level element.
                retour = source.FirstOrDefault();
            }
            return retour;
        }

        //N.P.I pour "No Public Interface" - On utilise cette verb pour éviter les conflits avec la méthode du framework ou la méthode générique ajoutée dans le cadre du POC GF.
        public static void HierarchicalForEachNPI<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> propertySelector, Action<T> action)
        {
            source.HierarchicalForEachNPI(propertySelector, action, null);
        }

        //N.P.I pour "No Public Interface" - On utilise cette verb pour éviter les conflits avec la méthode du framework ou la méthode générique ajoutée dans le cadre du POC GF.
        public static void HierarchicalForEachNPI<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> propertySelector, Func<T, bool> stopForEach)
        {
            source.HierarchicalForEachNPI(propertySelector, null, stopForEach);
        }

        //N.P.I pour "No Public Interface" - On utilise cette verb pour éviter les conflits avec la méthode du framework ou la méthode générique ajoutée dans le cadre du POC GF.
        public static bool HierarchicalForEachNPI<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> propertySelector, Action<T> action, Func<T, bool> stopForEach)
        {
            // Post-order walk: the children are walked, and may stop the walk, before stopForEach
            // and action run on their parent.
            foreach (T value in source)
            {
                IEnumerable<T> childs = propertySelector != null ? propertySelector(value) : null;
                if (childs != null && !childs.HierarchicalForEachNPI(propertySelector, action, stopForEach))
                {
                    return false;
                }

                if (stopForEach != null && stopForEach(value))
                {
                    return false;
                }

                if (action != null)
                {
                    action(value);
                }
            }
            return true;
        }

        //N.P.I pour "No Public Interface" - On utilise cette verb pour éviter les conflits avec la méthode du framework ou la méthode générique ajoutée dans le cadre du POC GF.
        public static void HierarchicalForEachNPI<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> propertySelector, Action<T, T> action) where T : class
        {
            // Top-level items receive null as parent; unlike the non-NPI overload, the arguments
            // are (parent, value), and children are handled first, e.g. A with child B gives
            // action(A, B) then action(null, A).
            source.HierarchicalForEachNPIInternal(null, propertySelector, action);
        }

        //N.P.I pour "No Public Interface" - On utilise cette verb pour éviter les conflits avec la méthode du framework ou la méthode générique ajoutée dans le cadre du POC GF.
        private static void HierarchicalForEachNPIInternal<T>(this IEnumerable<T> source, T parent, Func<T, IEnumerable<T>> propertySelector, Action<T, T> action)
        {
            foreach (T value in source)
            {
                if (propertySelector != null)
                {
                    IEnumerable<T> childs = propertySelector(value);
                    if (childs != null)
                    {
                        childs.HierarchicalForEachNPIInternal(value, propertySelector, action);
                    }
                }

                if (action != null)
                {
                    action(parent, value);
                }
            }
        }
    }
}
