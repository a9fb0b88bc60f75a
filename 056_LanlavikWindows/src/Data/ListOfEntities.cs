using System;
using System.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.MetaData;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Liste d'entité servant de conteneur d'entités pour la consommation Web.
    /// </summary>
    public class ListOfEntities<TEntity> where TEntity : class
    {
        #region Private Fields
        /// <summary>
        /// Created once per instance and never changed, so each list object has its own key.
        /// </summary>
        private readonly Guid _businessResultId = System.Guid.NewGuid();
        #endregion

        #region Constructor

        /// <summary>
        /// Initialise une nouvelle instance de la class <see cref="ListOfEntities{TEntity}"/>.
        /// </summary>
        public ListOfEntities()
        { }

        #endregion

        #region Public Properties

        /// <summary>
        /// Accèse à l'identifiant génèré à la création de l'obetjtDela liste
        /// </summary>
        [Key]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [NotifyPropertyChangedOptions(false)]
        public Guid BusinessResultId
        {
            get { return this._businessResultId; }
        }

        /// <summary>
        /// Always starts as an empty collection and is never null. The setter is private and unused
        /// here.
        /// </summary>
        private EntityCollection<TEntity> _currentItems = new EntityCollection<TEntity>();
        /// <summary>
        /// Récupèrer la liste d'entités.
        /// </summary>
        public EntityCollection<TEntity> CurrentItems
        {
            get { return this._currentItems; }
            private set { this._currentItems = value; }
        }

        #endregion
    }
}
