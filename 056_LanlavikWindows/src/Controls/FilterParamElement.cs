/*
 * Represents one selectable filter value for a control: a raw value or a list of raw values, a
 * display string and a selection flag. Each change is raised through PropertyChanged so that bound
 * views refresh. Every new instance gets a fresh Guid as its Id. Equality and hashing are both
 * built from the string forms of the raw values plus the display string. Two elements with
 * different Ids, selection states or value types but matching ToString output therefore count as
 * equal.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Windows.Controls
{
    [DebuggerDisplay("{GetType().Name} : {OriginalValue} - {IsSelected}}")]
    public class FilterParamElement : INotifyPropertyChanged
    {
        #region Constructeurs

        public FilterParamElement()
        {
            // A new Guid per instance keeps elements distinct by Id even when their values match.
            this.Id = System.Guid.NewGuid();
        }

        #endregion

        #region Propriétés

        #region Valeur

        object _originalValue = null;
        /// <summary>
        /// La valeur originale
        /// </summary>
        public object OriginalValue
        {
            get { return _originalValue; }
            set
            {
                // For object operands != compares references, so assigning a freshly boxed copy of
                // the same number, such as 5 again, still counts as a change and raises the event.
                if (_originalValue != value)
                {
                    _originalValue = value;

                    RaisePropertyChanged("OriginalValue");
                }
            }
        }

        IList<object> _originalValues = null;
        /// <summary>
        /// Les valeurs originales dans le cadre des Multivalues
        /// </summary>
        public IList<object> OriginalValues
        {
            get
            {
                // Created lazily on first read, so callers never see null and can add to the list
                // directly; adding items raises no PropertyChanged.
                if (_originalValues == null)
                {
                    _originalValues = new List<object>();
                }
                return _originalValues;
            }
        }
        #endregion

        #region Valeur d'affichage

        /// <summary>
        /// Starts empty rather than null, though the setter accepts null.
        /// </summary>
        string _visualValue = "";
        /// <summary>
        /// Valeur d'affichage
        /// </summary>
        public string VisualValue
        {
            get { return _visualValue; }
            set
            {
                if (_visualValue != value)
                {
                    _visualValue = value;

                    RaisePropertyChanged("VisualValue");
                }
            }
        }

        #endregion

        #region IsSelected

        /// <summary>
        /// New elements start selected.
        /// </summary>
        bool _isSelected = true;
        /// <summary>
        /// La valeur sélectionnée
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;

                    RaisePropertyChanged("IsSelected");
                }
            }
        }

        #endregion

        #region Id

        Guid _id = Guid.Empty;
        /// <summary>
        /// Id
        /// </summary>
        [Lanlavik.Data.Key]
        public Guid Id
        {
            get { return _id; }
            set
            {
                if (!GuidHelper.IsEqual(_id, value))
                {
                    _id = value;

                    RaisePropertyChanged("Id");
                }
            }
        }

        #endregion


        #endregion

        #region Methods

        /// <summary>
        /// déclaration de l'événement de modification de propriété
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// méthode déclenchant l'événement de modification de propriété
        /// </summary>
        /// <param name="propertyName"></param>
        protected void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers the event field is null, so nothing is raised.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public override bool Equals(object obj)
        {
            var value = obj as FilterParamElement;
            if (value == null)
            {
                return false;
            }

            // Lists of different lengths are unequal before any item is compared, which also keeps
            // the index loop inside both lists.
            if (value.OriginalValues.Count != this.OriginalValues.Count)
            {
                return false;
            }

            var result = true;
            var valueString = "";
            var thisString = "";
            for (int i = 0; i < this.OriginalValues.Count; i++)
            {
                // Null items compare as empty strings, so a null item equals an object whose
                // ToString returns an empty string.
                valueString = value.OriginalValues[i] != null ? value.OriginalValues[i].ToString() : string.Empty;
                thisString = this.OriginalValues[i] != null ? this.OriginalValues[i].ToString() : string.Empty;

                result &= (thisString == valueString);
            }
            valueString = value.OriginalValue != null ? value.OriginalValue.ToString() : string.Empty;
            thisString = this.OriginalValue != null ? this.OriginalValue.ToString() : string.Empty;

            // Id and IsSelected play no part in equality.
            return result && (thisString == valueString) && (this.VisualValue == value.VisualValue);
        }

        public override int GetHashCode()
        {
            // Each part hashes the same string forms that Equals compares, so equal elements get
            // equal hashes.
            var valueResult = 0;
            if (this.OriginalValue != null)
            {
                valueResult = (this.OriginalValue.ToString() ?? string.Empty).GetHashCode();
            }

            var valueResult2 = 0;
            if (this.OriginalValues.Any())
            {
                foreach (var item in this.OriginalValues)
                {
                    var itemString = item != null ? item.ToString() : null;
                    // Order-sensitive fold: for items "a", null the result is
                    // (0*31+hash("a"))*31+hash(""), so swapping the two items usually changes it.
                    valueResult2 = valueResult2 * 31 + (itemString ?? string.Empty).GetHashCode();
                }
            }

            var valueResult3 = 0;
            if (this.VisualValue != null)
            {
                valueResult3 = this.VisualValue.GetHashCode();
            }

            // The three parts are summed, so "a" held as OriginalValue or as a one-item list
            // contributes the same hash("a").
            return valueResult + valueResult2 + valueResult3;
        }
        #endregion
    }
}
