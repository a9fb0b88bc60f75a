using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Reflection;
using Lanlavik.Windows.Data;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Paramètres du filtre d'une colonne de grille : le chemin filtré, le type du champ, l'élément
    /// de filtre saisi, la liste des valeurs proposées et les violations de la saisie.
    /// </summary>
    public abstract class FilterParamBase : DependencyObject, INotifyPropertyChanged
    {
        private readonly ObservableCollection<FilterParamElement> _dataList;
        private readonly ListCollectionView _dataListCollectionView;
        private string _path;
        private bool _hasViolation;
        private FilterElement _filterElement;

        /// <summary>
        /// Initialise une nouvelle instance de FilterParamBase.
        /// </summary>
        protected FilterParamBase()
        {
            _dataList = new ObservableCollection<FilterParamElement>();
            _dataListCollectionView = new ListCollectionView(_dataList);
        }

        /// <summary>
        /// Survient quand une propriété change.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #region Properties

        /// <summary>
        /// Obtient les valeurs proposées par le filtre.
        /// </summary>
        public ObservableCollection<FilterParamElement> DataList
        {
            get { return _dataList; }
        }

        /// <summary>
        /// Obtient la vue des valeurs proposées (filtrable par la recherche).
        /// </summary>
        public ICollectionView DataListCollectionView
        {
            get { return _dataListCollectionView; }
        }

        /// <summary>
        /// Obtient le chemin de la propriété filtrée.
        /// </summary>
        public string Path
        {
            get { return _path; }
        }

        /// <summary>
        /// Obtient ou définit le type du champ filtré.
        /// </summary>
        public FieldType FieldType { get; set; }

        /// <summary>
        /// Obtient ou définit si la saisie du filtre porte une violation.
        /// </summary>
        public bool HasViolation
        {
            get { return _hasViolation; }
            set
            {
                if (_hasViolation != value)
                {
                    _hasViolation = value;
                    RaisePropertyChanged("HasViolation");
                }
            }
        }

        /// <summary>
        /// Obtient ou définit les paramètres de la colonne qui portent ce filtre.
        /// </summary>
        public ExtendedDataGridColumnParam Parent { get; set; }

        /// <summary>
        /// Obtient ou définit l'élément de filtre saisi.
        /// </summary>
        public FilterElement FilterElement
        {
            get { return _filterElement; }
            set
            {
                _filterElement = value;
                RaisePropertyChanged("FilterElement");
            }
        }

        /// <summary>
        /// Obtient ou définit la colonne qui convertit les valeurs des cellules avant leur comparaison.
        /// </summary>
        internal IConvertedValueColumn ConvertedValueColumn { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Définit le chemin de la propriété filtrée.
        /// </summary>
        public void SetPath(string path)
        {
            _path = path;
            RaisePropertyChanged("Path");
        }

        /// <summary>
        /// Déclenche l'événement PropertyChanged.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Crée l'élément de filtre : par défaut, un filtre « dans la liste » sur le chemin.
        /// </summary>
        public virtual void CreateFilterElement()
        {
            FilterElement = new FilterElement
            {
                Filter = new Filter
                {
                    Criterion = Criterion.In,
                    FilterFieldId = Path
                }
            };
        }

        /// <summary>
        /// Remplace les valeurs proposées.
        /// </summary>
        public virtual void SetDataList(IList<FilterParamElement> dataList)
        {
            DataList.Clear();
            if (dataList != null)
            {
                foreach (FilterParamElement element in dataList)
                {
                    DataList.Add(element);
                }
            }
            RaisePropertyChanged("DataList");
        }

        /// <summary>
        /// Appelée à l'ouverture de la saisie du filtre.
        /// </summary>
        internal virtual void OnShow()
        {
            ClearViolations();
        }

        /// <summary>
        /// Appelée à la fermeture de la saisie du filtre, avec la réponse de l'utilisateur.
        /// </summary>
        internal virtual void OnClose(DialogResult dialogResult)
        {
        }

        /// <summary>
        /// Vérifie la saisie ; renvoie false si elle porte une violation.
        /// </summary>
        protected internal virtual bool Validate()
        {
            return !HasViolation;
        }

        /// <summary>
        /// Efface les violations de la saisie.
        /// </summary>
        protected internal virtual void ClearViolations()
        {
            HasViolation = false;
        }

        /// <summary>
        /// Renvoie le prédicat qui retient les éléments satisfaisant l'élément de filtre.
        /// </summary>
        internal virtual Predicate<object> GetFilterPredicate()
        {
            FilterElement filterElement = FilterElement;
            if (filterElement == null)
            {
                return null;
            }
            return item => Matches(filterElement, GetItemValue(item));
        }

        private object GetItemValue(object item)
        {
            object value = string.IsNullOrEmpty(Path) ? item : PropertyUtils.GetSourceValue(item, Path);
            if (ConvertedValueColumn != null)
            {
                value = ConvertedValueColumn.GetConvertedValueWithoutFormat(value);
            }
            return value;
        }

        private static bool Matches(FilterElement element, object value)
        {
            if (element.Group != null && element.Group.Filters != null && element.Group.Filters.Count > 0)
            {
                bool result = Matches(element.Group.Filters[0], value);
                for (int i = 1; i < element.Group.Filters.Count; i++)
                {
                    // L'opérateur d'un élément le lie à l'élément suivant.
                    Operator op = element.Group.Filters[i - 1].Operator ?? Operator.And;
                    bool next = Matches(element.Group.Filters[i], value);
                    result = op == Operator.And ? (result && next) : (result || next);
                }
                return result;
            }
            return element.Filter == null || Matches(element.Filter, value);
        }

        private static bool Matches(Filter filter, object value)
        {
            if (!filter.Criterion.HasValue)
            {
                return true;
            }
            object expected = filter.Value;
            switch (filter.Criterion.Value)
            {
                case Criterion.Null:
                    return value == null;
                case Criterion.NotNull:
                    return value != null;
                case Criterion.Empty:
                    return value == null || string.IsNullOrEmpty(value.ToString());
                case Criterion.NotEmpty:
                    return value != null && !string.IsNullOrEmpty(value.ToString());
                case Criterion.Equal:
                    return expected == null || Compare(value, expected) == 0;
                case Criterion.NotEqual:
                    return expected == null || Compare(value, expected) != 0;
                case Criterion.GREATER_THAN_EQUAL:
                    return expected == null || (value != null && Compare(value, expected) >= 0);
                case Criterion.LESS_THAN_EQUAL:
                    return expected == null || (value != null && Compare(value, expected) <= 0);
                case Criterion.In:
                case Criterion.NotIn:
                    var values = expected as IEnumerable;
                    if (values == null || expected is string)
                    {
                        return true;
                    }
                    bool contained = values.Cast<object>().Any(v => Compare(value, v) == 0);
                    return filter.Criterion.Value == Criterion.In ? contained : !contained;
                default:
                    return true;
            }
        }

        private static int Compare(object value, object expected)
        {
            if (value == null || expected == null)
            {
                return value == null && expected == null ? 0 : (value == null ? -1 : 1);
            }
            if (value.GetType() != expected.GetType() && value is IConvertible && expected is IConvertible)
            {
                try
                {
                    value = Convert.ChangeType(value, expected.GetType(), System.Globalization.CultureInfo.CurrentCulture);
                }
                catch (FormatException)
                {
                    return string.Compare(value.ToString(), expected.ToString(), StringComparison.CurrentCulture);
                }
                catch (InvalidCastException)
                {
                    return string.Compare(value.ToString(), expected.ToString(), StringComparison.CurrentCulture);
                }
            }
            var comparable = value as IComparable;
            if (comparable != null)
            {
                return comparable.CompareTo(expected);
            }
            return Equals(value, expected) ? 0 : string.Compare(value.ToString(), expected.ToString(), StringComparison.CurrentCulture);
        }

        #endregion
    }
}
