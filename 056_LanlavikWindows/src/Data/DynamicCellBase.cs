/*
 * Wraps one value of a record as a bindable cell. Subclasses supply how the value is read and
 * written and which record property holds it, while edit calls and state flags are passed straight
 * to the record. When the record reports a change to that property, the cell re-raises LookupKind,
 * CellType and Value so bound views refresh. Setting Value begins an edit on the record before
 * writing, and writes only when the value differs. Display settings such as FormatText and
 * MaxLength track whether they were ever changed, so internal callers can tell defaults from
 * explicit values. Lookup event managers are kept per module type in a provider that each cell
 * owns.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.Internal.Events;
using Lanlavik.Windows.Lookups.Internal.Events.Providers;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// The constraint is required because every edit call and state flag below is forwarded to the
    /// record.
    /// </summary>
    public abstract class DynamicCellBase<TReferenceObject> : BindableObjectBase, IDynamicCellBaseInternal, IDynamicCellBase, Lanlavik.Data.IEditableObject, System.ComponentModel.IEditableObject, ILookupEventsProvider
        where TReferenceObject : Lanlavik.Data.IEditableObject
    {
        /// <summary>
        /// This field and _cellOverrideRightTypeProperty start null. Each is built around this cell
        /// on first read and then reused.
        /// </summary>
        private DynamicCellPropertyDescriptor _property;
        private DynamicDataType _cellType;
        private string _title;
        private DynamicCellOverrideRightTypePropertyDescriptor _cellOverrideRightTypeProperty;
        /// <summary>
        /// The constructor rejects null, and members below dereference it without a check, so the
        /// internal setter must not be given null.
        /// </summary>
        private TReferenceObject _referenceObject;
        private Lanlavik.Windows.Lookups.LookupKindBase _lookupKind;
        /// <summary>
        /// Created in the constructor with this cell as Owner. It holds the lookup event managers
        /// registered by module type.
        /// </summary>
        private LookupEventsProvider _internalProvider;

        /// <summary>
        /// GetValuePropertyName must return the record property that GetValue reads.
        /// ReferenceObject_PropertyChanged compares record notifications against it to decide when
        /// to refresh.
        /// </summary>
        protected abstract object GetValue();
        protected abstract void SetValue(object value);
        protected abstract string GetValuePropertyName();

        public TReferenceObject ReferenceObject
        {
            get { return _referenceObject; }
            internal set { _referenceObject = value; }
        }

        /// <summary>
        /// Explicit implementation that hands out the typed record as object, for callers that only
        /// know the non-generic interface.
        /// </summary>
        object IDynamicCellBase.ReferenceObject
        {
            get
            {
                return ReferenceObject;
            }
        }

        string IDynamicCellBase.GetValuePropertyName()
        {
            return GetValuePropertyName();
        }

        public DynamicCellBase(TReferenceObject referenceObject, DynamicDataType cellType)
            : base()
        {
            // Null is refused before anything else, because the subscription below and every
            // forwarding member dereference the record.
            if (referenceObject == null)
            {
                throw new NotSupportedException("referenceObject can not be Null");
            }
            _referenceObject = referenceObject;
            _cellType = cellType;
            // Le DynamicEntry peut être une INPC, si tel est le cas,
            // il faut notifier les changements de propriété
            INotifyPropertyChanged notifyPropertyChangedItem = _referenceObject as INotifyPropertyChanged;
            if (notifyPropertyChangedItem != null)
            {
                notifyPropertyChangedItem.PropertyChanged += new PropertyChangedEventHandler(ReferenceObject_PropertyChanged);
            }
            // Each cell gets its own provider, so event managers registered through one cell are
            // not visible through another.
            _internalProvider = new LookupEventsProvider();
            _internalProvider.Owner = this;
        }

        void ReferenceObject_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Check and refresh LookupKind
            if (String.Equals(e.PropertyName, GetValuePropertyName()))
            {
                RaisePropertyChanged("LookupKind");
                RaisePropertyChanged("CellType");
                RaisePropertyChanged("Value");
            }
        }

        public DynamicCellPropertyDescriptor Property
        {
            get
            {
                // Built once and cached, so every caller gets the same descriptor instance for
                // this cell.
                if (_property == null)
                {
                    _property = new DynamicCellPropertyDescriptor(this);
                }
                return _property;
            }
        }

        public DynamicCellOverrideRightTypePropertyDescriptor CellOverrideRightTypeProperty
        {
            get
            {
                if (_cellOverrideRightTypeProperty == null)
                {
                    _cellOverrideRightTypeProperty = new DynamicCellOverrideRightTypePropertyDescriptor(this);
                }
                return _cellOverrideRightTypeProperty;
            }
        }

        public object Value
        {
            get
            {
                return this.GetValue();
            }
            set
            {
                // Si on a une date, on prend directement la date sans l'heure pour comparer
                object currentDynValue = (CellType == DynamicDataType.Date && Value != null) ? ((DateTime)Value).Date : Value;
                object newDynValue = (CellType == DynamicDataType.Date && value != null) ? ((DateTime)value).Date : value;
                // When the current value is null, any non-null new value counts as a change;
                // otherwise Equals decides. Example: a Date cell holding a day at 14:30 and given
                // the same day at 09:00 reduces both to that day, so nothing is written. For any
                // other change, SetValue receives the full new value including its time. On a Date
                // cell, a non-null value that is not a DateTime makes the cast throw.
                if (currentDynValue == null ? newDynValue != null : !currentDynValue.Equals(newDynValue))
                {
                    // The record is told to begin an edit before the write. Ending or cancelling
                    // that edit is left to callers, through EndEdit or CancelEdit.
                    _referenceObject.BeginEdit();
                    SetValue(value);
                    // If the record also notifies for the value's property,
                    // ReferenceObject_PropertyChanged raises Value a second time after this.
                    RaisePropertyChanged("Value");
                }
            }
        }

        public string Title
        {
            get
            {
                // An empty string counts the same as null here. BindingPropertyName reaches this
                // throw too when PropertyName is empty.
                if (string.IsNullOrEmpty(_title))
                {
                    // Si ce cas se présente il faut voir qu'il ne s'agit pas d'une erreur liée au
                    // ICustomTypeDescriptor qui n'est plus pris en compte, le comportement a changé
                    // en 4.0,il faut donc s'assurer que la cellule correpondant  la colonne soit
                    // toujours associé si les colonnes sont automatiquement généré.
                    throw new NotSupportedException("Title property can not be null");
                }
                return _title;
            }
            set { _title = value; }
        }

        public DynamicDataType CellType
        {
            get
            {
                return _cellType;
            }
            set
            {
                // There is no equality check, so every assignment raises CellType, even when the
                // value is unchanged.
                _cellType = value;
                RaisePropertyChanged("CellType");
            }
        }

        /// <summary>
        /// A new cell starts as ReadOnly until this is set otherwise.
        /// </summary>
        RightType _dynamicCellOverrideRightType = RightType.ReadOnly;

        public RightType DynamicCellOverrideRightType
        {
            get { return _dynamicCellOverrideRightType; }
            set
            {
                if (value != _dynamicCellOverrideRightType)
                {
                    _dynamicCellOverrideRightType = value;
                    RaisePropertyChanged("DynamicCellOverrideRightType");
                }
            }
        }

        #region IEditableObject Members

        /// <summary>
        /// The edit members below hold no state of their own; each result and side effect comes
        /// from the record.
        /// </summary>
        public void CancelEdit()
        {
            _referenceObject.CancelEdit();
        }

        public void BeginEdit()
        {
            _referenceObject.BeginEdit();
        }

        public void EndEdit()
        {
            _referenceObject.EndEdit();
        }

        public EditState EditState
        {
            get
            {
                return _referenceObject.EditState;
            }
        }

        public bool IsEditing => _referenceObject.IsEditing;

        public bool IsRecordable => _referenceObject.IsRecordable;

        public bool IsModifying => _referenceObject.IsModifying;

        public bool IsValidated => _referenceObject.IsValidated;

        public bool IsReadOnly
        {
            get { return _referenceObject.IsReadOnly; }
            set { _referenceObject.IsReadOnly = value; }
        }

        public bool Validate(CultureInfo cultureInfo)
        {
            return _referenceObject.Validate(cultureInfo);
        }

        /// <summary>
        /// Ending edit while adding is passed on to the record's own forced end-edit for adding;
        /// a record without one gets a plain EndEdit.
        /// </summary>
        public void ForceEndEditOnAdding()
        {
            IEditableObjectInternal referenceObject = _referenceObject as IEditableObjectInternal;
            if (referenceObject != null)
            {
                referenceObject.ForceEndEditOnAdding();
            }
            else
            {
                EndEdit();
            }
        }

        #endregion

        object IDynamicCellBaseInternal.GetValue()
        {
            return GetValue();
        }

        public Lanlavik.Windows.Lookups.LookupKindBase LookupKind
        {
            get { return _lookupKind; }
            set
            {
                if (!Object.Equals(_lookupKind, value))
                {
                    _lookupKind = value;
                    RaisePropertyChanged("LookupKind");
                }
            }
        }

        bool? _isNullable = null;

        /// <summary>
        /// Gets or sets a boolean that indicate if null value is allowed
        /// </summary>
        public bool IsNullable
        {
            get
            {
                // When never set, a null default reads as false. The default is not stored, so
                // each read calls GetDefaultIsNullable again until a value is assigned.
                if (!_isNullable.HasValue)
                {
                    bool? nullable = GetDefaultIsNullable();
                    return (nullable.HasValue && nullable.Value);
                }
                return _isNullable.Value;
            }
            set
            {
                _isNullable = value;
            }
        }

        /// <summary>
        /// Get the default IsNullable
        /// Some info can't be null with dynamic grid so this methode returned null,
        /// but certain dynamic grid setting are possible (like UseAggregateRowColumn)
        /// so the particularity for each dynamic grid data model can be overiden in this method
        /// </summary>
        protected virtual bool? GetDefaultIsNullable()
        {
            // The base returns null, which IsNullable reads as false. Subclasses return true or
            // false to change the default.
            return null;
        }

        /// <summary>
        /// These private helpers are what the explicit ILookupEventsProvider members below call.
        /// Both paths end in the per-cell provider.
        /// </summary>
        private void RegisterEvents(Type lookupModuleType, ILookupEventsManager events)
        {
            _internalProvider.RegisterEvents(lookupModuleType, events);
        }

        private void UnregisterEvents(Type lookupModuleType)
        {
            _internalProvider.UnregisterEvents(lookupModuleType);
        }

        private ILookupEventsManager GetEvents(Type lookupModuleType)
        {
            return _internalProvider.GetEvents(lookupModuleType);
        }

        #region ILookupEventsProvider Members

        void ILookupEventsProvider.RegisterEvents(Type lookupModuleType, ILookupEventsManager events)
        {
            RegisterEvents(lookupModuleType, events);
        }

        void ILookupEventsProvider.UnregisterEvents(Type lookupModuleType)
        {
            UnregisterEvents(lookupModuleType);
        }

        ILookupEventsManager ILookupEventsProvider.GetEvents(Type lookupModuleType)
        {
            return GetEvents(lookupModuleType);
        }

        #endregion

        /// <summary>
        /// Gets Or Sets property Name which is according to <see cref="ReferenceObject"/> type,
        /// it's can be title or key of dynamic cell.
        /// <para>
        /// It's like a key attribute.
        /// </para>
        /// </summary>
        public string PropertyName { get; set; }

        /// <summary>
        /// Gets the binding path property name.
        /// </summary>
        public string BindingPropertyName
        {
            get
            {
                // Example: with PropertyName null and Title empty, this falls to Title, which
                // throws NotSupportedException.
                if (string.IsNullOrEmpty(PropertyName))
                {
                    return Title;
                }
                return PropertyName;
            }
        }

        #region FormatText property

        private string _formatText;
        /// <summary>
        /// Gets or sets the text format of this dynamic cell
        /// </summary>
        public string FormatText
        {
            get
            {
                return this._formatText;
            }
            set
            {
                // Assigning the current value again changes nothing. Only an actual change clears
                // _isFormatTextDefault and raises the notification.
                if (!Object.Equals(this._formatText, value))
                {
                    this._formatText = value;
                    this._isFormatTextDefault = false;
                    RaisePropertyChanged("FormatText");
                }
            }
        }

        #endregion

        #region FixedDecimal property

        private bool _fixedDecimal;
        /// <summary>
        /// Gets or sets the fixed decimal value of this dynamic cell
        /// </summary>
        public bool FixedDecimal
        {
            get
            {
                return this._fixedDecimal;
            }
            set
            {
                // Same rule as FormatText: the default flag is cleared only by a real change,
                // never by assigning the current value.
                if (!Object.Equals(this._fixedDecimal, value))
                {
                    this._fixedDecimal = value;
                    this._isFixedDecimalDefault = false;
                    RaisePropertyChanged("FixedDecimal");
                }
            }
        }

        #endregion

        #region FixedInteger property

        private bool _fixedInteger;
        /// <summary>
        /// Gets or sets the fixed integer of this dynamic cell
        /// </summary>
        public bool FixedInteger
        {
            get
            {
                return this._fixedInteger;
            }
            set
            {
                if (!Object.Equals(this._fixedInteger, value))
                {
                    this._fixedInteger = value;
                    this._isFixedIntegerDefault = false;
                    RaisePropertyChanged("FixedInteger");
                }
            }
        }

        #endregion

        #region MaxLength property

        private int _maxLength;
        /// <summary>
        /// Gets or sets the max length where this dynamic cell is a text
        /// </summary>
        public int MaxLength
        {
            get
            {
                return this._maxLength;
            }
            set
            {
                // Example: a cell at the default 0 given 0 keeps _isMaxLengthDefault true; given
                // 50, the flag becomes false and stays false even if set back to 0.
                if (!Object.Equals(this._maxLength, value))
                {
                    this._maxLength = value;
                    this._isMaxLengthDefault = false;
                    RaisePropertyChanged("MaxLength");
                }
            }
        }

        #endregion

        #region TextAlignment property

        private System.Windows.TextAlignment _textAlignment;

        /// <summary>
        /// Gets or sets the text alignment of this dynamic cell
        /// </summary>
        public System.Windows.TextAlignment TextAlignment
        {
            get
            {
                return this._textAlignment;
            }
            set
            {
                // Unlike the other display settings, TextAlignment has no default flag, so
                // internal callers cannot tell whether it was set.
                if (!Object.Equals(this._textAlignment, value))
                {
                    this._textAlignment = value;
                    RaisePropertyChanged("TextAlignment");
                }
            }
        }

        #endregion

        #region PasteOnlyNumericCharacters property

        private bool _pasteOnlyNumericCharacters;
        /// <summary>
        /// Gets or sets the only numeric paste property of this dynamic cell
        /// </summary>
        public bool PasteOnlyNumericCharacters
        {
            get
            {
                return this._pasteOnlyNumericCharacters;
            }
            set
            {
                if (!Object.Equals(this._pasteOnlyNumericCharacters, value))
                {
                    this._pasteOnlyNumericCharacters = value;
                    this._isPasteOnlyNumericCharactersDefault = false;
                    RaisePropertyChanged("PasteOnlyNumericCharacters");
                }
            }
        }

        #endregion

        #region Flag initialisation from default

        /// <summary>
        /// Each of these flags starts true and turns false once its property actually changes.
        /// Nothing in this class sets a flag back to true.
        /// </summary>
        private bool _isFormatTextDefault = true;
        /// <summary>
        /// Read only through the internal interface; there is no public way to query it.
        /// </summary>
        bool IDynamicCellBaseInternal.IsFormatTextDefault
        {
            get
            {
                return this._isFormatTextDefault;
            }
        }

        private bool _isFixedIntegerDefault = true;
        bool IDynamicCellBaseInternal.IsFixedIntegerDefault
        {
            get
            {
                return this._isFixedIntegerDefault;
            }
        }

        private bool _isFixedDecimalDefault = true;
        bool IDynamicCellBaseInternal.IsFixedDecimalDefault
        {
            get
            {
                return this._isFixedDecimalDefault;
            }
        }

        private bool _isMaxLengthDefault = true;
        bool IDynamicCellBaseInternal.IsMaxLengthDefault
        {
            get
            {
                return this._isMaxLengthDefault;
            }
        }

        private bool _isPasteOnlyNumericCharactersDefault = true;
        bool IDynamicCellBaseInternal.IsPasteOnlyNumericCharactersDefault
        {
            get
            {
                return this._isPasteOnlyNumericCharactersDefault;
            }
        }

        #endregion
    }
}
