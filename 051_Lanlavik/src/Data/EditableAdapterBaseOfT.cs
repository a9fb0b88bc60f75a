using System;

namespace Lanlavik.Data
{
    /// <summary>
    /// Adaptateur éditable d'une entité typée.
    /// </summary>
    /// <typeparam name="T">Type de l'entité.</typeparam>
    [Serializable]
    public abstract class EditableAdapterBase<T> : EditableAdapterBase, IEditableAdapter<T>
    {
        /// <summary>
        /// Entité adaptée.
        /// </summary>
        public new T Entity
        {
            get { return (T)base.Entity; }
        }

        /// <summary>
        /// Entité en cours de mise à jour.
        /// </summary>
        public new T UpdatingEntity
        {
            get { return (T)base.UpdatingEntity; }
        }

        /// <summary>
        /// Entité telle qu'elle est mise à jour.
        /// </summary>
        public new T UpdatedEntity
        {
            get { return (T)base.UpdatedEntity; }
        }

        /// <summary>
        /// Copie dans l'entité adaptée les valeurs de l'entité donnée.
        /// </summary>
        public void SetValues(T entity)
        {
            SetValues(entity, false);
        }

        /// <summary>
        /// Copie dans l'entité adaptée les valeurs de l'entité donnée, en copies profondes si isDeepCopy.
        /// </summary>
        public void SetValues(T entity, bool isDeepCopy)
        {
            SetValuesInternal(entity, isDeepCopy);
        }
    }
}
