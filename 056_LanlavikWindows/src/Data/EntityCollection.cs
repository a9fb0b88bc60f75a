using System.Collections;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Représente une liste d'entités.
    /// </summary>
    /// <remarks>
    /// Classe faisant l'interface entre la collection d'entités et l'écran.
    /// </remarks>
    public class EntityCollection<TEntity> : List<TEntity>, IEntityCollection
        where TEntity : class
    {
        #region Private Fields

        private OwnedEditableObjectBase _module;
        private IListViewInternal _owner;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="EntityCollection{TEntity}"/> class.
        /// </summary>
        public EntityCollection()
            : base()
        { }

        #endregion
        #region Internal Properties

        /// <summary>
        /// Module de tattachement de la collection d'entités.
        /// </summary>
        internal OwnedEditableObjectBase Module
        {
            get { return this._module; }
            set { this._module = value; }
        }

        /// <summary>
        /// Collection Généric liée.
        /// </summary>
        internal IListViewInternal Owner
        {
            get { return this._owner; }
            set { this._owner = value; }
        }

        #endregion

        #region IEntityCollection interface

        /// <inheritdoc />
        IListViewInternal IEntityCollection.Owner
        {
            get { return this._owner; }
            set { this._owner = value; }
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Charge les entités à partir d'une collection d'entités.
        /// </summary>
        public void LoadFrom(IList<TEntity> source)
        {
            // If the focused control cannot push its value to its source, the load is abandoned
            // and the current contents are kept.
            if (!BindingHelper.UpdateSourceFromFocusedElement())
            {
                return;
            }

            // The module's edit is cancelled only when it has no real changes. This lets a reload
            // drop an empty edit state without losing changes.
            if (this.Module != null && !this.Module.IsModifying)
            {
                this.Module.CancelEdit();
            }
            // The contents are replaced, not merged. An empty source leaves an empty list.
            this.Clear();
            foreach (var item in source)
            {
                this.Add(item);
            }

            // The bound view is refreshed once after all items are added, rather than on each Add.
            if (this.Owner != null)
            {
                this.Owner.Refresh();
            }
        }

        #endregion
    }
}
