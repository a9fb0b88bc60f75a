using System;

namespace Lanlavik.Data
{
    /// <summary>
    /// Objet liable qu'on peut figer : une fois figé, il refuse toute modification ; on en obtient
    /// une copie modifiable par <see cref="Clone"/>.
    /// </summary>
    /// <typeparam name="T">Type de l'objet lui-même.</typeparam>
    [Serializable]
    public abstract class FreezableBindableObjectBase<T> : BindableObjectBase
        where T : FreezableBindableObjectBase<T>
    {
        private bool _isFrozen;

        /// <summary>
        /// Vrai quand l'objet est figé.
        /// </summary>
        public bool IsFrozen
        {
            get { return _isFrozen; }
        }

        /// <summary>
        /// Fige l'objet.
        /// </summary>
        public void Freeze()
        {
            if (!_isFrozen)
            {
                _isFrozen = true;
                RaisePropertyChanged("IsFrozen");
            }
        }

        /// <summary>
        /// Refuse la modification d'un objet figé.
        /// </summary>
        protected void CheckIsNotFrozen()
        {
            if (_isFrozen)
            {
                throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "The object '{0}' is frozen and cannot be modified.", GetType().Name));
            }
        }

        /// <summary>
        /// Copie modifiable (non figée) de l'objet : ses valeurs, sans ses abonnés, puis ce que le
        /// type dérivé reprend de la source (<see cref="Assign"/>).
        /// </summary>
        public T Clone()
        {
            T clone = (T)MemberwiseClone();
            clone.ResetNotifications();
            clone._isFrozen = false;
            clone.Assign((T)this);
            return clone;
        }

        /// <summary>
        /// Reprend de l'objet source ce que la copie de ses valeurs ne suffit pas à reproduire ; les types dérivés
        /// y ajoutent leur part après celle de la base, qui refuse de modifier un objet figé.
        /// </summary>
        protected virtual void Assign(T source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            CheckIsNotFrozen();
        }
    }
}
