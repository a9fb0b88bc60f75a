/*
 * Keeps running decimal sums of item values, keyed by total name and by a leading part of the
 * item's grouping criteria, so each item feeds the grand total and one subtotal per criteria
 * level. InitTotals rebuilds the sums from a full item list, and the IDataTotal notifications add,
 * subtract or swap one item's amounts. All of these go through Apply and Add, which collect every
 * key they touch. RaiseTotalsChanged then reports each touched key to ParentListener, to the
 * registered listeners and to TotalChanged. Criteria are read from the item again at each
 * notification, so changing them between adding and removing an item leaves its amounts in the old
 * groups.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Lanlavik.Data.Totalization.Internal;

namespace Lanlavik.Data.Totalization
{
    /// <summary>
    /// Totaux d'une liste d'éléments : chaque total somme une valeur des éléments (désignée par son chemin),
    /// pour toute la liste et pour chaque groupe de l'arbre des critères. Les totaux suivent les ajouts,
    /// retraits et modifications des éléments, et chaque changement est notifié.
    /// </summary>
    public abstract class DataTotalBase : IDataTotal
    {
        /// <summary>
        /// Critère d'un groupe dont la valeur est nulle.
        /// </summary>
        public static readonly object NullCriteria = new object();

        /// <summary>
        /// A key exists only once an item has touched it. A sum that falls back to zero keeps its
        /// key, so GetTotal then returns 0 rather than null; only InitTotals and ClearTotals drop
        /// keys.
        /// </summary>
        private readonly Dictionary<TotalValueKey, decimal> _values = new Dictionary<TotalValueKey, decimal>();
        private readonly List<IDataTotalNotificationsListener> _listeners = new List<IDataTotalNotificationsListener>();

        protected DataTotalBase()
        {
            // The criteria list starts empty, so until it is filled only grand totals (empty
            // criteria) are kept.
            TreeInformations = new DataTotalTreeInformations();
        }

        public event TotalChangedEventHandler TotalChanged;

        /// <summary>
        /// Vrai une fois les totaux calculés sur les éléments.
        /// </summary>
        public bool IsInitialized { get; protected set; }

        /// <summary>
        /// Objet (la liste) averti de tous les changements des totaux.
        /// </summary>
        public IDataTotalNotificationsListener ParentListener { get; protected internal set; }

        /// <summary>
        /// Arbre des critères des sous-totaux.
        /// </summary>
        public DataTotalTreeInformations TreeInformations { get; protected internal set; }

        /// <summary>
        /// Données totalisées, par chemin.
        /// </summary>
        public abstract DataTotalColumnInformationCollection ColumnInformations { get; }

        #region Totals

        /// <summary>
        /// Total général ; null tant qu'aucun élément n'y a porté de valeur.
        /// </summary>
        public decimal? GetTotal(string totalName)
        {
            // The cast selects the list overload instead of params; a null list becomes an empty
            // key, which is the grand total.
            return GetTotal(totalName, (IList<object>)null);
        }

        public decimal? GetTotal(string totalName, params object[] criterias)
        {
            // An empty params array gives the same key as the grand total; GetTotal("Montant",
            // 2023) reads the first-level group whose criterion equals 2023.
            return GetTotal(totalName, (IList<object>)criterias);
        }

        /// <summary>
        /// Sous-total du groupe de critères donnés (total général sans critère) ; null tant qu'aucun élément
        /// n'y a porté de valeur.
        /// </summary>
        public decimal? GetTotal(string totalName, IList<object> criterias)
        {
            decimal value;
            // Criteria are matched with object Equals, so a boxed int 2023 does not match a long
            // 2023. A group with a null criterion is stored under NullCriteria, so pass
            // NullCriteria, not null, to read it.
            return _values.TryGetValue(new TotalValueKey(totalName, criterias), out value) ? value : (decimal?)null;
        }

        public T GetTotal<T>(string totalName, params object[] criterias)
        {
            decimal? total = GetTotal(totalName, (IList<object>)criterias);
            if (total == null)
            {
                return default(T);
            }
            // The Nullable type is unwrapped because Convert.ChangeType cannot target it. A
            // missing total gives default(T), which is 0 for int and null for int?.
            Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            // Integer targets follow Convert's rounding: 12.5 read as int gives 12.
            return (T)Convert.ChangeType(total.Value, type, CultureInfo.InvariantCulture);
        }

        #endregion

        #region Listeners

        public void AddTotalChangedListener(IDataTotalNotificationsListener listener)
        {
            // The check stops a listener that is added twice from being notified twice per change.
            if (!_listeners.Contains(listener))
            {
                _listeners.Add(listener);
            }
        }

        public void RemoveTotalChangedListener(IDataTotalNotificationsListener listener)
        {
            // Removing a listener that was never added does nothing.
            _listeners.Remove(listener);
        }

        /// <summary>
        /// Oublie tous ceux qui suivent les totaux.
        /// </summary>
        protected void ClearListeners()
        {
            // The event subscribers and the parent are dropped too, so no one is told of later
            // changes.
            _listeners.Clear();
            TotalChanged = null;
            ParentListener = null;
        }

        #endregion

        #region Computation

        /// <summary>
        /// Recalcule les totaux sur les éléments donnés et notifie chacun.
        /// </summary>
        public void InitTotals(IEnumerable items)
        {
            // The old keys are kept so that totals no longer produced by any item are still
            // reported, with a null value. The set reports a recomputed key only once.
            HashSet<TotalValueKey> changed = new HashSet<TotalValueKey>(_values.Keys);
            _values.Clear();
            if (items != null)
            {
                foreach (object item in items)
                {
                    Apply(item, 1, changed);
                }
            }
            // This is set even when items is null, in which case every former total is reported as
            // null.
            IsInitialized = true;
            RaiseTotalsChanged(changed);
        }

        /// <summary>
        /// Remet les totaux à vide et notifie chacun.
        /// </summary>
        public void ClearTotals()
        {
            // The keys are copied before Clear so each former total can be reported as null.
            List<TotalValueKey> changed = _values.Keys.ToList();
            _values.Clear();
            RaiseTotalsChanged(changed);
        }

        void IDataTotal.NotifyDataAdded(object data)
        {
            HashSet<TotalValueKey> changed = new HashSet<TotalValueKey>();
            Apply(data, 1, changed);
            RaiseTotalsChanged(changed);
        }

        void IDataTotal.NotifyDataRemoved(object data)
        {
            HashSet<TotalValueKey> changed = new HashSet<TotalValueKey>();
            // A negative sign subtracts the item's amounts; the keys stay, possibly at 0.
            Apply(data, -1, changed);
            RaiseTotalsChanged(changed);
        }

        void IDataTotal.NotifyDataModified(object data, string propertyPath, object oldValue, object newValue)
        {
            // Only paths that exactly match a column are handled. A change of a criteria value is
            // ignored here and does not move the item between groups.
            DataTotalColumnInformation column = ColumnInformations[propertyPath];
            if (column == null)
            {
                return;
            }

            decimal? oldAmount = ToDecimal(oldValue);
            decimal? newAmount = ToDecimal(newValue);
            // Two nulls are equal, as are 5 and 5.0 as decimals, so no notification is raised.
            if (oldAmount == newAmount)
            {
                return;
            }

            HashSet<TotalValueKey> changed = new HashSet<TotalValueKey>();
            // The current criteria are used, which assumes they are unchanged since the item was
            // added.
            IList<object> criterias = GetCriterias(data);
            foreach (string totalName in column.TotalNames)
            {
                if (oldAmount.HasValue)
                {
                    // With old 10 and new 15, 10 is subtracted and 15 added, a net +5 at each
                    // level. With a null old value only the add runs.
                    Add(totalName, criterias, -oldAmount.Value, changed);
                }
                if (newAmount.HasValue)
                {
                    Add(totalName, criterias, newAmount.Value, changed);
                }
            }
            RaiseTotalsChanged(changed);
        }

        private void Apply(object item, int sign, ICollection<TotalValueKey> changed)
        {
            if (item == null)
            {
                return;
            }

            IList<object> criterias = GetCriterias(item);
            foreach (DataTotalColumnInformation column in ColumnInformations)
            {
                // A null or DBNull value is skipped; a value that is not numeric makes Convert
                // throw.
                decimal? amount = ToDecimal(ReadPath(item, column.Name));
                if (!amount.HasValue)
                {
                    continue;
                }
                foreach (string totalName in column.TotalNames)
                {
                    Add(totalName, criterias, sign * amount.Value, changed);
                }
            }
        }

        /// <summary>
        /// Ajoute le montant au total général et aux sous-totaux de chaque niveau des critères.
        /// </summary>
        private void Add(string totalName, IList<object> criterias, decimal amount, ICollection<TotalValueKey> changed)
        {
            // Levels run from 0 to Count inclusive, so criteria [2023, "Jan"] touch the keys (),
            // (2023) and (2023, "Jan").
            for (int level = 0; level <= criterias.Count; level++)
            {
                // Each key gets its own list holding the first level criteria.
                TotalValueKey key = new TotalValueKey(totalName, criterias.Take(level).ToList());
                decimal value;
                // A missing key leaves value at 0, so the first amount starts the sum.
                _values.TryGetValue(key, out value);
                _values[key] = value + amount;
                // Several columns feeding the same total still list its key once in changed.
                if (!changed.Contains(key))
                {
                    changed.Add(key);
                }
            }
        }

        private IList<object> GetCriterias(object item)
        {
            // A null criterion is replaced by NullCriteria, giving groups of null values a
            // non-null key element.
            return TreeInformations.CriteriaPaths.Select(path => ReadPath(item, path) ?? NullCriteria).ToList();
        }

        private void RaiseTotalsChanged(IEnumerable<TotalValueKey> keys)
        {
            foreach (TotalValueKey key in keys)
            {
                decimal value;
                decimal? newValue = _values.TryGetValue(key, out value) ? value : (decimal?)null;
                // The grand total is reported with null criteria rather than an empty list.
                TotalChangedEventArgs args = new TotalChangedEventArgs(key.TotalName, newValue, key.Criterias.Count == 0 ? null : key.Criterias);

                // The parent is told first, then the listeners, then the event subscribers, once
                // per key.
                if (ParentListener != null)
                {
                    ParentListener.NotifyTotalChanged(this, args);
                }
                // The list is copied so a listener can add or remove listeners while being
                // notified.
                foreach (IDataTotalNotificationsListener listener in _listeners.ToList())
                {
                    listener.NotifyTotalChanged(this, args);
                }
                TotalChangedEventHandler handler = TotalChanged;
                if (handler != null)
                {
                    handler(this, args);
                }
            }
        }

        private static decimal? ToDecimal(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return null;
            }
            // Strings are parsed with the invariant culture, so "1.5" gives 1.5.
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Valeur au chemin donné ("Total.Montant", "Mois[2].NbEcri") ; null dès qu'un maillon est nul.
        /// </summary>
        private static object ReadPath(object item, string path)
        {
            object current = item;
            // For "Mois[2].NbEcri", the segment "Mois[2]" has its bracket at 4, so the name is
            // "Mois" and the index is Substring(5, 1), which is "2".
            foreach (string segment in path.Split('.'))
            {
                if (current == null)
                {
                    return null;
                }

                string name = segment;
                int? index = null;
                int bracket = segment.IndexOf('[');
                if (bracket >= 0)
                {
                    name = segment.Substring(0, bracket);
                    index = int.Parse(segment.Substring(bracket + 1, segment.Length - bracket - 2), CultureInfo.InvariantCulture);
                }

                // An unknown property name throws ArgumentException and does not return null.
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(current)[name];
                if (descriptor == null)
                {
                    throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The property {0} of the path {1} is not found on {2}.", name, path, current.GetType()), nameof(path));
                }
                current = descriptor.GetValue(current);

                if (index.HasValue && current != null)
                {
                    // The index applies after the property is read; the value must be an IList,
                    // and an index out of range throws.
                    current = ((IList)current)[index.Value];
                }
            }
            return current;
        }

        #endregion

        /// <summary>
        /// Clé d'une valeur de total : le nom du total et les critères du groupe.
        /// </summary>
        private sealed class TotalValueKey : IEquatable<TotalValueKey>
        {
            /// <summary>
            /// A null list and an empty list both give the grand total key.
            /// </summary>
            public TotalValueKey(string totalName, IList<object> criterias)
            {
                TotalName = totalName;
                Criterias = criterias ?? new List<object>();
            }

            public string TotalName { get; private set; }

            public IList<object> Criterias { get; private set; }

            public bool Equals(TotalValueKey other)
            {
                // Names are compared ordinally and criteria in order, element by element.
                return other != null && string.Equals(TotalName, other.TotalName, StringComparison.Ordinal) && Criterias.SequenceEqual(other.Criterias);
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as TotalValueKey);
            }

            public override int GetHashCode()
            {
                int hash = TotalName == null ? 0 : TotalName.GetHashCode();
                foreach (object criteria in Criterias)
                {
                    // The hash combines criteria in order, which keeps it consistent with
                    // SequenceEqual.
                    hash = (hash * 31) + (criteria == null ? 0 : criteria.GetHashCode());
                }
                return hash;
            }
        }
    }
}
