using System;
using System.Collections.Generic;
using System.Globalization;

namespace Lanlavik.Data
{
    /// <summary>
    /// Objet éditable rattaché à un propriétaire. L'édition d'un enfant fait entrer son propriétaire
    /// en édition ; la fin ou l'annulation de l'édition d'un propriétaire termine ou annule d'abord
    /// celle de ses enfants. La fin d'une édition valide l'objet : un échec lève
    /// <see cref="ValidationViewException"/> et l'objet reste en édition.
    /// </summary>
    [Serializable]
    public abstract class OwnedEditableObjectBase : OwnedBindableObjectBase<OwnedEditableObjectBase>, IOwnedEditableObjectBase, System.ComponentModel.IEditableObject
    {
        [NonSerialized]
        private bool _isEditing;
        [NonSerialized]
        private bool _inBeginEdit;
        [NonSerialized]
        private bool _inEndEdit;
        [NonSerialized]
        private bool _isModifying;
        [NonSerialized]
        private bool _isRecordable;
        [NonSerialized]
        private bool _isReadOnly;
        [NonSerialized]
        private bool _isValidated = true;
        [NonSerialized]
        private bool _isCancelingEdit;
        [NonSerialized]
        private bool _isCancelingFromEndEdit;
        [NonSerialized]
        private EditState? _editStateOverride;
        [NonSerialized]
        private int _deferRefreshCount;
        [NonSerialized]
        private bool _refreshPending;
        [NonSerialized]
        private int _disableCanInvokeEvents;

        /// <summary>
        /// Demande de l'objet à sauvegarder, qu'un abonné peut remplacer (voir <see cref="GetObjectToSave"/>).
        /// </summary>
        public static event EventHandler<ObjectToSaveEventArgs> RequestObjectToSave;

        #region États

        public bool IsEditing
        {
            get { return _isEditing; }
        }

        /// <summary>
        /// Vrai pendant l'exécution de <see cref="BeginEdit()"/>.
        /// </summary>
        internal bool InBeginEdit
        {
            get { return _inBeginEdit; }
        }

        /// <summary>
        /// Vrai quand une valeur a été modifiée depuis le début de l'édition en cours.
        /// </summary>
        public bool IsModifying
        {
            get { return _isEditing && _isModifying; }
        }

        /// <summary>
        /// Vrai quand l'objet porte un contenu à enregistrer : une valeur modifiée en édition, ou des valeurs par défaut.
        /// </summary>
        public virtual bool IsRecordable
        {
            get { return IsModifying || (_isEditing && _isRecordable); }
        }

        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                if (_isReadOnly != value)
                {
                    _isReadOnly = value;
                    RaisePropertyChanged("IsReadOnly");
                }
            }
        }

        /// <summary>
        /// Résultat de la dernière validation.
        /// </summary>
        public bool IsValidated
        {
            get { return _isValidated; }
        }

        /// <summary>
        /// Vrai pendant l'annulation d'une édition.
        /// </summary>
        public bool IsCancelingEdit
        {
            get { return _isCancelingEdit; }
        }

        /// <summary>
        /// Vrai pendant l'annulation décidée par la fin d'une édition (création laissée vide).
        /// </summary>
        public bool IsCancelingFromEndEdit
        {
            get { return _isCancelingFromEndEdit; }
        }

        public virtual EditState EditState
        {
            get
            {
                if (!_isEditing)
                {
                    return EditState.None;
                }
                if (_editStateOverride.HasValue)
                {
                    return _editStateOverride.Value;
                }
                return _isModifying ? EditState.Modified : EditState.Editing;
            }
        }

        /// <summary>
        /// Impose l'état d'édition jusqu'à la fin ou l'annulation de l'édition en cours.
        /// </summary>
        public void SetEditState(EditState state)
        {
            if (!_isEditing && state != EditState.None)
            {
                BeginEdit();
            }

            _editStateOverride = state;
            if (state == EditState.Modified)
            {
                _isModifying = true;
            }
            RaisePropertyChanged("EditState");
        }

        /// <summary>
        /// Note qu'une valeur a été modifiée pendant l'édition ; les propriétaires en édition le notent aussi.
        /// </summary>
        internal void MarkModifying()
        {
            if (!_isEditing)
            {
                return;
            }

            bool changed = !_isModifying;
            _isModifying = true;
            OwnedEditableObjectBase owner = Owner;
            if (owner != null)
            {
                owner.MarkModifying();
            }
            if (changed)
            {
                RaisePropertyChanged("IsModifying");
                RaisePropertyChanged("EditState");
            }
        }

        /// <summary>
        /// Note que l'objet porte des valeurs par défaut à enregistrer.
        /// </summary>
        internal void MarkRecordable()
        {
            _isRecordable = true;
        }

        #endregion

        #region BeginEdit

        /// <summary>
        /// Ouvre l'édition de l'objet, et celle de ses propriétaires.
        /// </summary>
        public virtual void BeginEdit()
        {
            if (_isEditing || _inBeginEdit)
            {
                return;
            }

            _inBeginEdit = true;
            try
            {
                OwnedEditableObjectBase owner = Owner;
                if (owner != null)
                {
                    owner.BeginEdit(this);
                }
                BeginEditInternal(EditState.Editing);
            }
            finally
            {
                _inBeginEdit = false;
            }
        }

        /// <summary>
        /// Appelée quand un enfant ouvre son édition : ouvre celle de l'objet.
        /// </summary>
        protected virtual void BeginEdit(OwnedEditableObjectBase triggerObject)
        {
            BeginEdit();
        }

        /// <summary>
        /// Fait entrer l'objet en édition dans l'état donné.
        /// </summary>
        protected virtual void BeginEditInternal(EditState state)
        {
            _isEditing = true;
            _isModifying = false;
            _isRecordable = false;
            _editStateOverride = state == EditState.Editing ? (EditState?)null : state;
            RaisePropertyChanged("IsEditing");
            RaisePropertyChanged("EditState");
        }

        #endregion

        #region EndEdit

        /// <summary>
        /// Vrai quand l'édition peut être terminée.
        /// </summary>
        internal virtual bool CanEndEdit
        {
            get { return !_inEndEdit && !_isCancelingEdit; }
        }

        /// <summary>
        /// Vrai quand la fin de l'édition doit l'annuler : rien n'a été saisi sur un objet en création.
        /// </summary>
        internal virtual bool IsEndEditCanceling
        {
            get { return false; }
        }

        /// <summary>
        /// Termine l'édition : celle des enfants d'abord, puis valide l'objet et retient ses valeurs.
        /// </summary>
        public void EndEdit()
        {
            if (!_isEditing || !CanEndEdit)
            {
                return;
            }

            if (IsEndEditCanceling)
            {
                _isCancelingFromEndEdit = true;
                try
                {
                    CancelEdit();
                }
                finally
                {
                    _isCancelingFromEndEdit = false;
                }
                return;
            }

            _inEndEdit = true;
            try
            {
                foreach (OwnedEditableObjectBase child in GetEditingChildren())
                {
                    child.EndEdit();
                }

                if (!Validate(CultureInfo.CurrentCulture))
                {
                    throw new ValidationViewException(GetType().Name + " is not valid.");
                }

                EndEditInternal();
                _isEditing = false;
                _isModifying = false;
                _editStateOverride = null;
            }
            finally
            {
                _inEndEdit = false;
            }

            RaisePropertyChanged("IsEditing");
            RaisePropertyChanged("EditState");

            OwnedEditableObjectBase owner = Owner;
            if (owner != null)
            {
                owner.EndEditIsExecutedOn(this);
            }
        }

        /// <summary>
        /// Retient les valeurs de l'édition.
        /// </summary>
        protected virtual void EndEditInternal()
        {
        }

        /// <summary>
        /// Appelée après la fin de l'édition d'un enfant.
        /// </summary>
        protected virtual void EndEditIsExecutedOn(OwnedEditableObjectBase children)
        {
        }

        #endregion

        #region CancelEdit

        /// <summary>
        /// Vrai quand l'annulation doit remettre l'objet dans son état de départ (<see cref="ClearCancelEditInternal"/>).
        /// </summary>
        protected virtual bool CanClearCancelEdit
        {
            get { return _isModifying || _isRecordable; }
        }

        /// <summary>
        /// Annule l'édition : celle des enfants d'abord, puis rend à l'objet ses valeurs du début de l'édition.
        /// </summary>
        public void CancelEdit()
        {
            if (!_isEditing || _isCancelingEdit)
            {
                return;
            }

            OwnedEditableObjectBase owner = Owner;
            if (owner != null)
            {
                owner.CancelEditIsExecutingOn(this);
            }

            _isCancelingEdit = true;
            try
            {
                foreach (OwnedEditableObjectBase child in GetEditingChildren())
                {
                    child.CancelEdit();
                }

                bool canClear = CanClearCancelEdit;
                CancelEditInternal();
                _isEditing = false;
                _isModifying = false;
                _editStateOverride = null;
                if (canClear)
                {
                    ClearCancelEditInternal();
                }
                _isRecordable = false;
            }
            finally
            {
                _isCancelingEdit = false;
            }

            RaisePropertyChanged("IsEditing");
            RaisePropertyChanged("EditState");

            if (owner != null)
            {
                owner.CancelEditIsExecutedOn(this);
            }
        }

        /// <summary>
        /// Rend à l'objet ses valeurs du début de l'édition.
        /// </summary>
        protected virtual void CancelEditInternal()
        {
        }

        /// <summary>
        /// Remet l'objet dans son état de départ après une annulation qui a défait des modifications.
        /// </summary>
        protected virtual void ClearCancelEditInternal()
        {
            RaisePropertiesChanged();
        }

        /// <summary>
        /// Appelée avant l'annulation de l'édition d'un enfant.
        /// </summary>
        protected virtual void CancelEditIsExecutingOn(OwnedEditableObjectBase children)
        {
        }

        /// <summary>
        /// Appelée après l'annulation de l'édition d'un enfant.
        /// </summary>
        protected virtual void CancelEditIsExecutedOn(OwnedEditableObjectBase children)
        {
        }

        #endregion

        #region Validation

        /// <summary>
        /// Valide l'objet et ses enfants dans la culture courante.
        /// </summary>
        public bool Validate()
        {
            return Validate(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Valide l'objet et ses enfants.
        /// </summary>
        public bool Validate(CultureInfo cultureInfo)
        {
            bool isValidated = true;
            if (EnableValidation(ref isValidated))
            {
                BeforeValidate();
                try
                {
                    isValidated = ValidateInternal(cultureInfo);
                }
                finally
                {
                    AfterValidate();
                }
            }

            if (_isValidated != isValidated)
            {
                _isValidated = isValidated;
                RaisePropertyChanged("IsValidated");
            }
            return isValidated;
        }

        /// <summary>
        /// Décide si la validation a lieu ; sinon son résultat est la valeur laissée dans isValidated.
        /// </summary>
        protected virtual bool EnableValidation(ref bool isValidated)
        {
            return true;
        }

        protected virtual void BeforeValidate()
        {
        }

        protected virtual void AfterValidate()
        {
        }

        /// <summary>
        /// Valide les enfants ; tous le sont même après un premier échec.
        /// </summary>
        protected virtual bool ValidateInternal(CultureInfo cultureInfo)
        {
            bool isValidated = true;
            for (int i = 0; i < ChildrenCount; i++)
            {
                OwnedEditableObjectBase child = GetChildren(i);
                if (child != null && child.IsEditing)
                {
                    isValidated &= child.Validate(cultureInfo);
                }
            }
            return isValidated;
        }

        #endregion

        #region Refresh

        /// <summary>
        /// Vrai quand le rafraîchissement est différé, sur l'objet ou sur un de ses propriétaires.
        /// </summary>
        public virtual bool IsDeferredRefresh
        {
            get
            {
                if (_deferRefreshCount > 0)
                {
                    return true;
                }
                OwnedEditableObjectBase owner = Owner;
                return owner != null && owner.IsDeferredRefresh;
            }
        }

        /// <summary>
        /// Rafraîchit l'objet et ses enfants.
        /// </summary>
        public void Refresh()
        {
            Refresh(true);
        }

        /// <summary>
        /// Rafraîchit l'objet, et ses enfants si inDepth ; pendant un rafraîchissement différé, il est
        /// fait à la fin du différé.
        /// </summary>
        protected virtual void Refresh(bool inDepth)
        {
            if (IsDeferredRefresh)
            {
                _refreshPending = true;
                return;
            }

            RefreshInternal();

            if (inDepth)
            {
                for (int i = 0; i < ChildrenCount; i++)
                {
                    OwnedEditableObjectBase child = GetChildren(i);
                    if (child != null)
                    {
                        child.Refresh(true);
                    }
                }
            }
        }

        /// <summary>
        /// Notifie le changement de toutes les propriétés.
        /// </summary>
        protected virtual void RefreshInternal()
        {
            RaisePropertiesChanged();
        }

        /// <summary>
        /// Diffère le rafraîchissement jusqu'à la libération de l'objet rendu.
        /// </summary>
        public IDisposable DeferRefresh()
        {
            DisableRefresh();
            return new DeferRefreshHelper(this);
        }

        public void DisableRefresh()
        {
            DisableRefreshInternal();
        }

        public void EnableRefresh()
        {
            EnableRefreshInternal();
        }

        internal virtual void DisableRefreshInternal()
        {
            _deferRefreshCount++;
        }

        internal virtual void EnableRefreshInternal()
        {
            if (_deferRefreshCount == 0)
            {
                throw new InvalidOperationException("Each call of EnableRefresh() must be preceded by DisableRefresh()");
            }

            _deferRefreshCount--;
            if (_deferRefreshCount == 0 && _refreshPending && !IsDeferredRefresh)
            {
                _refreshPending = false;
                Refresh(true);
            }
        }

        private sealed class DeferRefreshHelper : IDisposable
        {
            private OwnedEditableObjectBase _owner;

            public DeferRefreshHelper(OwnedEditableObjectBase owner)
            {
                _owner = owner;
            }

            public void Dispose()
            {
                if (_owner != null)
                {
                    OwnedEditableObjectBase owner = _owner;
                    _owner = null;
                    owner.EnableRefresh();
                }
            }
        }

        #endregion

        #region Événements

        /// <summary>
        /// Vrai quand l'objet peut déclencher ses événements.
        /// </summary>
        public bool CanInvokeEvents
        {
            get { return _disableCanInvokeEvents == 0; }
        }

        public void DisableCanInvokeEvents()
        {
            _disableCanInvokeEvents++;
        }

        public void EnableCanInvokeEvents()
        {
            if (_disableCanInvokeEvents == 0)
            {
                throw new InvalidOperationException("Each call of EnableCanInvokeEvents() must be preceded by DisableCanInvokeEvents()");
            }
            _disableCanInvokeEvents--;
        }

        #endregion

        #region Valeurs

        /// <summary>
        /// Copie dans l'objet les valeurs de l'entité donnée ; vrai quand l'entité de l'objet a changé.
        /// </summary>
        internal abstract bool SetValuesInternal(object entity, bool isDeepCopy);

        /// <summary>
        /// Mémento de l'état de l'objet, qui enchaîne celui de l'enfant donné : par défaut une copie
        /// profonde de l'objet à sauvegarder, remise par <see cref="SetValuesInternal"/>.
        /// </summary>
        internal virtual Backup.ProgressiveMemento CreateProgressiveMementoInternal(Backup.ProgressiveMemento childMemento)
        {
            return new Backup.ProgressiveMemento(this, GetObjectToSave(), childMemento);
        }

        /// <summary>
        /// Objet à sauvegarder proposé par défaut.
        /// </summary>
        internal virtual object DefaultObjectToSave
        {
            get { return this; }
        }

        /// <summary>
        /// Objet à sauvegarder : celui proposé par défaut, sauf si un abonné de
        /// <see cref="RequestObjectToSave"/> le remplace.
        /// </summary>
        public object GetObjectToSave()
        {
            ObjectToSaveEventArgs e = new ObjectToSaveEventArgs(DefaultObjectToSave);
            EventHandler<ObjectToSaveEventArgs> handler = RequestObjectToSave;
            if (handler != null)
            {
                handler(this, e);
            }
            return e.ObjectToSave;
        }

        /// <summary>
        /// Objet éditable porté par la propriété donnée, ou null.
        /// </summary>
        public OwnedEditableObjectBase TryGetView(string propertyName)
        {
            return GetOwnedEditableObjectBaseInternal(propertyName) as OwnedEditableObjectBase;
        }

        /// <summary>
        /// Objet porté par la propriété donnée parmi les enfants existants.
        /// </summary>
        protected virtual object GetOwnedEditableObjectBaseInternal(string propertyName)
        {
            return GetChildren(propertyName);
        }

        /// <summary>
        /// Enfants en cours d'édition, dans l'ordre.
        /// </summary>
        private List<OwnedEditableObjectBase> GetEditingChildren()
        {
            List<OwnedEditableObjectBase> children = new List<OwnedEditableObjectBase>();
            for (int i = 0; i < ChildrenCount; i++)
            {
                OwnedEditableObjectBase child = GetChildren(i);
                if (child != null && child.IsEditing)
                {
                    children.Add(child);
                }
            }
            return children;
        }

        #endregion

        #region IEditableObject

        void System.ComponentModel.IEditableObject.BeginEdit()
        {
            BeginEdit();
        }

        #endregion
    }
}
