using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Data;

namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Comparateur d'éléments d'une vue de collection selon ses descriptions de tri. Les valeurs de
    /// tri de chaque élément sont gardées jusqu'à invalidation ; un abonné peut imposer le résultat
    /// d'une comparaison avant qu'elle ne soit faite.
    /// </summary>
    internal class SortFieldComparer : IComparer
    {
        private readonly ListCollectionView _collectionView;
        private readonly Comparer _comparer;
        private readonly Dictionary<object, object[]> _values = new Dictionary<object, object[]>();
        private readonly ExtendedSortFieldComparerEventArgs _beforeCompareArgs = new ExtendedSortFieldComparerEventArgs(null, null, null, null);

        /// <summary>
        /// Crée le comparateur des éléments de la vue donnée, les textes comparés dans la culture donnée.
        /// </summary>
        public SortFieldComparer(ListCollectionView collectionView, CultureInfo culture)
        {
            if (collectionView == null)
            {
                throw new ArgumentNullException(nameof(collectionView));
            }
            _collectionView = collectionView;
            _comparer = new Comparer(culture ?? CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Levé avant chaque comparaison : un résultat donné par l'abonné remplace la comparaison.
        /// </summary>
        public event EventHandler<ExtendedSortFieldComparerEventArgs> BeforeCompare;

        /// <summary>
        /// Oublie les valeurs de tri gardées de tous les éléments.
        /// </summary>
        public void Invalidate()
        {
            _values.Clear();
        }

        /// <summary>
        /// Oublie les valeurs de tri gardées de l'élément donné.
        /// </summary>
        public void Invalidate(object item)
        {
            if (item != null)
            {
                _values.Remove(item);
            }
        }

        /// <summary>
        /// Compare deux éléments selon les descriptions de tri de la vue, dans leur ordre.
        /// </summary>
        public int Compare(object x, object y)
        {
            object[] valuesX = GetValues(x);
            object[] valuesY = GetValues(y);

            EventHandler<ExtendedSortFieldComparerEventArgs> handler = BeforeCompare;
            if (handler != null)
            {
                _beforeCompareArgs.Initialize(x, y, valuesX, valuesY);
                handler(this, _beforeCompareArgs);
                if (_beforeCompareArgs.Result.HasValue)
                {
                    return _beforeCompareArgs.Result.Value;
                }
            }

            SortDescriptionCollection sortDescriptions = _collectionView.SortDescriptions;
            int count = Math.Min(sortDescriptions.Count, Math.Min(valuesX.Length, valuesY.Length));
            for (int i = 0; i < count; i++)
            {
                int result = _comparer.Compare(valuesX[i], valuesY[i]);
                if (result != 0)
                {
                    return sortDescriptions[i].Direction == ListSortDirection.Descending ? -result : result;
                }
            }
            return 0;
        }

        private object[] GetValues(object item)
        {
            object[] values;
            if (item == null)
            {
                return new object[0];
            }
            if (!_values.TryGetValue(item, out values))
            {
                SortDescriptionCollection sortDescriptions = _collectionView.SortDescriptions;
                values = new object[sortDescriptions.Count];
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = GetPropertyValue(item, sortDescriptions[i].PropertyName);
                }
                _values.Add(item, values);
            }
            return values;
        }

        /// <summary>
        /// Valeur du chemin de propriété (noms séparés par des points) sur l'élément ; un chemin
        /// vide désigne l'élément lui-même.
        /// </summary>
        private static object GetPropertyValue(object item, string propertyPath)
        {
            if (string.IsNullOrEmpty(propertyPath))
            {
                return item;
            }

            object value = item;
            foreach (string propertyName in propertyPath.Split('.'))
            {
                if (value == null)
                {
                    return null;
                }
                PropertyDescriptor property = TypeDescriptor.GetProperties(value)[propertyName];
                if (property == null)
                {
                    return null;
                }
                value = property.GetValue(value);
            }
            return value;
        }
    }
}
