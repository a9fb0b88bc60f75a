namespace Lanlavik.Data.Backup
{
    /// <summary>
    /// Mémento progressif : état d'un objet éditable pris à un instant, puis remis à la demande,
    /// suivi de celui de l'enfant qu'il enchaîne. Par défaut l'état est une copie profonde de
    /// l'objet à sauvegarder, remise dans l'objet par SetValues.
    /// </summary>
    public class ProgressiveMemento
    {
        private readonly OwnedEditableObjectBase _owner;
        private readonly object _savedObject;
        private readonly ProgressiveMemento _childMemento;

        /// <summary>
        /// Prend l'état de l'objet : une copie profonde de <paramref name="objectToSave"/>.
        /// </summary>
        internal ProgressiveMemento(OwnedEditableObjectBase owner, object objectToSave, ProgressiveMemento childMemento)
            : this(owner, childMemento)
        {
            _savedObject = objectToSave == null ? null : CloneableManager.DeepCopy(objectToSave);
        }

        /// <summary>
        /// Pour un mémento qui garde lui-même l'état de l'objet.
        /// </summary>
        protected ProgressiveMemento(OwnedEditableObjectBase owner, ProgressiveMemento childMemento)
        {
            _owner = owner;
            _childMemento = childMemento;
        }

        /// <summary>
        /// Objet dont l'état est gardé.
        /// </summary>
        public OwnedEditableObjectBase Owner
        {
            get { return _owner; }
        }

        /// <summary>
        /// Mémento de l'enfant, remis après celui-ci ; null s'il n'y en a pas.
        /// </summary>
        public ProgressiveMemento ChildMemento
        {
            get { return _childMemento; }
        }

        /// <summary>
        /// Remet l'état gardé dans l'objet, puis celui de l'enfant.
        /// </summary>
        public void Restore()
        {
            RestoreInternal();
            if (_childMemento != null)
            {
                _childMemento.Restore();
            }
        }

        /// <summary>
        /// Remet l'état gardé dans l'objet.
        /// </summary>
        protected virtual void RestoreInternal()
        {
            if (_owner != null && _savedObject != null)
            {
                _owner.SetValuesInternal(_savedObject, true);
            }
        }
    }
}
