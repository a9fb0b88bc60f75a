/*
 * Exposes one nullable decimal total, chosen by a total key and an optional list of group
 * criteria, as a bindable dependency property. Setting SourceObject to a DataTotalBase makes this
 * object listen to that total. It then reads the current value at once if the total is
 * initialized. After that, it updates TotalValue from each change notification whose total name
 * and criteria match its own. When the resulting value is null and the display-zero flag is set,
 * TotalValue receives zero instead of null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Data.Totalization;
using Lanlavik.Data.Totalization.Internal;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// A cette classe est liée une colonne des groupes d'un ListView. On peut ainsi récupérer le
    /// total qui lui correspond.<br />
    /// Retour d'expérience : cette classe n'est pas destinée être utilisée en dehors du contexte d'un total défini
    /// dans un ListView.
    /// </summary>
    internal sealed class DataTotalIntermediateBindingObject
        : DependencyObject, IDataTotalNotificationsListener
    {
        /// <summary>
        /// The change callback of this property is the only way a DataTotalBase gets attached, so
        /// binding SourceObject is what starts the whole listening process.
        /// </summary>
        public static readonly DependencyProperty SourceObjectProperty =
            DependencyProperty.Register("SourceObject", typeof (object), typeof (DataTotalIntermediateBindingObject),
                                        new FrameworkPropertyMetadata(null,
                                                                      SourceObjectPropertyChanged));

        public static readonly DependencyProperty TotalValueProperty =
            DependencyProperty.Register("TotalValue", typeof (decimal?),
                                        typeof (DataTotalIntermediateBindingObject), new FrameworkPropertyMetadata());

        private readonly bool _displayZeroWhenNull;

        private readonly IList<object> _criterias;

        private readonly string _totalKey;

        private DataTotalBase _dataTotal;

        internal DataTotalIntermediateBindingObject(string totalKey, IList<object> criterias, bool displayZeroWhenNull)
        {
            _totalKey = totalKey;
            _criterias = criterias;
            _displayZeroWhenNull = displayZeroWhenNull;
        }

        private string TotalKey
        {
            get { return _totalKey; }
        }

        private DataTotalBase DataTotal
        {
            get { return _dataTotal; }
        }

        private IList<object> Criterias
        {
            get { return _criterias; }
        }

        public bool DisplayZeroWhenNull
        {
            get { return _displayZeroWhenNull; }
        }

        internal object SourceObject
        {
            get { return GetValue(SourceObjectProperty); }
            set { SetValue(SourceObjectProperty, value); }
        }

        private static void SourceObjectPropertyChanged(DependencyObject sender,
                                                        DependencyPropertyChangedEventArgs e)
        {
            var thisObject = sender as DataTotalIntermediateBindingObject;

            // Any value that is not a DataTotalBase, including null, leaves the current attachment
            // and TotalValue exactly as they were.
            if (e.NewValue is DataTotalBase)
            {
                // L'objet source est un DataTotal : nous sommes dans le contexte d'un total d'un ListView
                thisObject.SetDataTotal(e.NewValue as DataTotalBase);
                // SetDataTotal already reads the value when the total is new, so this extra call
                // matters when the same total is set again: it re-reads the value without
                // re-registering.
                thisObject.UpdateTotalValue();
            }
        }

        internal decimal? TotalValue
        {
            get { return (decimal?) GetValue(TotalValueProperty); }
            set { SetValue(TotalValueProperty, value); }
        }

        private void SetDataTotal(DataTotalBase dataTotal)
        {
            // Reference comparison, so assigning the same total twice never registers this
            // listener twice.
            if (dataTotal != _dataTotal)
            {
                // Detacher le Listener
                if (_dataTotal != null)
                {
                    // The old total is released before the new one is attached, so notifications
                    // from a previous source stop updating this object.
                    _dataTotal.RemoveTotalChangedListener(this);
                    _dataTotal = null;
                }

                if (dataTotal != null)
                {
                    // Attacher le Listener
                    _dataTotal = dataTotal;
                    _dataTotal.AddTotalChangedListener(this);

                    UpdateTotalValue();
                }
            }
        }


        #region IDataTotalListener Members

        void IDataTotalNotificationsListener.NotifyTotalChanged(DataTotalBase sender,
                                                                TotalChangedEventArgs args)
        {
            // Every total raises notifications for all its keys and groups, so each one is
            // filtered by key and criteria before TotalValue is touched.
            if (MustTakeTotalChangedInAccount(args))
            {
                SetTotalDefaultValueIfNeeded(args.NewValue as decimal?);
            }
        }

        #endregion

        private bool MustTakeTotalChangedInAccount(TotalChangedEventArgs args)
        {
            return args.TotalName.Equals(TotalKey)
                   && CompareCriterias(args.Criterias);
        }

        /// <summary>
        /// Both lists null means the whole-list total and they match; a single null never matches.
        /// Otherwise elements are compared in order with their default equality: ["Europe",
        /// "North"] matches ["Europe", "North"] but not ["Europe"] or ["North", "Europe"].
        /// </summary>
        private bool CompareCriterias(IList<object> criterias)
        {
            if (Criterias == null
                && criterias == null)
            {
                return true;
            }
            else if (Criterias == null
                     || criterias == null)
            {
                return false;
            }
            else
            {
                return Criterias.SequenceEqual(criterias);
            }
        }

        private void UpdateTotalValue()
        {
            // While the total is absent or not yet initialized, TotalValue keeps its previous
            // value; later changes arrive through NotifyTotalChanged.
            if (DataTotal != null
                && DataTotal.IsInitialized)
            {
                SetTotalValue();
            }
        }

        private void SetTotalValue()
        {
            // A null criteria list asks for the total over the whole list, while a non-null list
            // asks for the total of that group.
            if (Criterias == null)
            {
                SetTotalValueWithoutCriterias();
            }
            else
            {
                SetTotalValueWithCriterias();
            }
        }

        private void SetTotalValueWithoutCriterias()
        {
            var temp = DataTotal.GetTotal(TotalKey);
            SetTotalDefaultValueIfNeeded(temp);
        }

        private void SetTotalValueWithCriterias()
        {
            var temp = DataTotal.GetTotal(TotalKey, Criterias.ToArray());

            SetTotalDefaultValueIfNeeded(temp);
        }

        /// <summary>
        /// With res null and the flag set, TotalValue becomes 0. With the flag cleared it stays
        /// null, and a non-null value such as 12.5 is passed through unchanged.
        /// </summary>
        private void SetTotalDefaultValueIfNeeded(decimal? res)
        {
            if (NeedToDisplayZero(res))
            {
                res = decimal.Zero;
            }

            TotalValue = res;
        }

        private bool NeedToDisplayZero(decimal? res)
        {
            return
                !res.HasValue
                && DisplayZeroWhenNull;
        }
    }
}
