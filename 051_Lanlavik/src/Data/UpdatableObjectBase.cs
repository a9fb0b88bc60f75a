using System;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Data
{
    /// <summary>
    /// Objet éditable qui suit la mise à jour de son entité en attente d'enregistrement : création
    /// (<see cref="IsAdding"/> pendant l'édition de création, <see cref="IsAdded"/> ensuite),
    /// modification (<see cref="IsModified"/>) et suppression (<see cref="IsDeleted"/>).
    /// <see cref="ClearUpdatesPending"/> les oublie une fois l'enregistrement fait.
    /// </summary>
    [Serializable]
    public abstract class UpdatableObjectBase : OwnedEditableObjectBase, IUpdatableObject, IUpdatableObjectInternal, IEditableObjectInternal
    {
        [NonSerialized]
        private bool _isAdding;
        [NonSerialized]
        private bool _isAdded;
        [NonSerialized]
        private bool _isModified;
        [NonSerialized]
        private bool _isDeleted;
        [NonSerialized]
        private bool _forceEndEditOnAdding;
        [NonSerialized]
        private bool _canViewIsRecordable = true;

        /// <summary>
        /// Vrai pendant l'édition de création de l'objet.
        /// </summary>
        public bool IsAdding
        {
            get { return _isAdding; }
        }

        /// <summary>
        /// Vrai quand l'objet a été créé et que sa création attend d'être enregistrée.
        /// </summary>
        public bool IsAdded
        {
            get { return _isAdded; }
        }

        /// <summary>
        /// Vrai quand l'objet a été modifié et que sa modification attend d'être enregistrée.
        /// </summary>
        public bool IsModified
        {
            get { return _isModified; }
        }

        public bool IsDeleted
        {
            get { return _isDeleted; }
        }

        /// <summary>
        /// État de suppression, que les listes et les modules posent directement.
        /// </summary>
        internal bool IsDeletedInternal
        {
            get { return _isDeleted; }
            set
            {
                if (_isDeleted != value)
                {
                    _isDeleted = value;
                    RaisePropertyChanged("IsDeleted");
                    RaisePropertyChanged("EditState");
                }
            }
        }

        /// <summary>
        /// Faux pour une vue qui n'est pas à enregistrer elle-même (une ligne qui tient la place
        /// d'un élément en création ailleurs) : elle n'est alors jamais enregistrable.
        /// </summary>
        public bool CanViewIsRecordable
        {
            get { return _canViewIsRecordable; }
            set { _canViewIsRecordable = value; }
        }

        public override bool IsRecordable
        {
            get { return _canViewIsRecordable && (base.IsRecordable || (IsEditing && _isAdding && _forceEndEditOnAdding)); }
        }

        public override EditState EditState
        {
            get
            {
                if (_isDeleted)
                {
                    return EditState.Deleted;
                }
                EditState state = base.EditState;
                if (_isAdding && (state == EditState.Editing || state == EditState.Modified))
                {
                    return EditState.New;
                }
                return state;
            }
        }

        public UpdatesPendingState UpdatesPendingState
        {
            get
            {
                if (_isDeleted)
                {
                    return UpdatesPendingState.Deleted;
                }
                if (_isAdded)
                {
                    return UpdatesPendingState.Added;
                }
                if (_isModified)
                {
                    return UpdatesPendingState.Updated;
                }
                return UpdatesPendingState.Committed;
            }
        }

        /// <summary>
        /// Entité telle qu'elle est mise à jour.
        /// </summary>
        public abstract object UpdatedEntity { get; }

        /// <summary>
        /// Clé de l'entité mise à jour.
        /// </summary>
        public abstract object KeyOfEntity { get; }

        /// <summary>
        /// Ouvre l'édition de création de l'objet.
        /// </summary>
        public void BeginEditNew()
        {
            if (IsEditing)
            {
                _isAdding = true;
                SetEditState(EditState.New);
                return;
            }

            _isAdding = true;
            BeginEdit();
            RaisePropertyChanged("IsAdding");
        }

        /// <summary>
        /// Termine l'édition de création même si rien n'a été saisi.
        /// </summary>
        public void ForceEndEditOnAdding()
        {
            if (!IsEditing)
            {
                return;
            }

            _forceEndEditOnAdding = true;
            try
            {
                EndEdit();
            }
            finally
            {
                _forceEndEditOnAdding = false;
            }
        }

        /// <summary>
        /// Une création laissée vide est annulée par la fin de son édition.
        /// </summary>
        internal override bool IsEndEditCanceling
        {
            get { return _isAdding && !_forceEndEditOnAdding && !IsModifying && !base.IsRecordable; }
        }

        protected override void EndEditInternal()
        {
            base.EndEditInternal();

            if (_isAdding)
            {
                _isAdding = false;
                _isAdded = true;
                RaisePropertyChanged("IsAdding");
                RaisePropertyChanged("IsAdded");
            }
            else if (IsModifying && !_isAdded && !_isModified)
            {
                _isModified = true;
                RaisePropertyChanged("IsModified");
            }
        }

        protected override void CancelEditInternal()
        {
            base.CancelEditInternal();

            if (_isAdding)
            {
                _isAdding = false;
                RaisePropertyChanged("IsAdding");
            }
        }

        /// <summary>
        /// Oublie les mises à jour en attente, de l'objet et de ses enfants, une fois enregistrées.
        /// </summary>
        public void ClearUpdatesPending()
        {
            _isAdded = false;
            _isModified = false;
            for (int i = 0; i < ChildrenCount; i++)
            {
                UpdatableObjectBase child = GetChildren(i) as UpdatableObjectBase;
                if (child != null)
                {
                    child.ClearUpdatesPending();
                }
            }
            RaisePropertyChanged("IsAdded");
            RaisePropertyChanged("IsModified");
            RaisePropertyChanged("UpdatesPendingState");
        }

        #region IUpdatableObjectInternal

        void IUpdatableObjectInternal.TransformToAddingObject()
        {
            _isAdded = true;
            RaisePropertyChanged("IsAdded");
            RaisePropertyChanged("UpdatesPendingState");
        }

        void IUpdatableObjectInternal.TransformToDeletedObject()
        {
            // Une création non enregistrée disparaît simplement ; un objet existant attend sa suppression.
            _isAdded = false;
            _isModified = false;
            IsDeletedInternal = true;
            RaisePropertyChanged("UpdatesPendingState");
        }

        #endregion
    }
}
