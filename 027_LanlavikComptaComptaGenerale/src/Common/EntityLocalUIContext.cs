using System;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    /// <summary>
    /// Shared selection context: holds the current entity id and broadcasts actions on it.
    /// </summary>
    public class EntityLocalUIContext : LocalUIContext<EntityLocalUIContext>
    {
        public event EventHandler<EntityLocalUIContextEntityActionEventArgs> EntityAction;

        private Guid _entityId;
        public Guid EntityId
        {
            get { return _entityId; }
            // Protected setter so outside code must go through TryChangeEntityId, which asks for
            // permission first.
            protected set
            {
                _entityId = value;
                RaisePropertyChanged("EntityId");
            }
        }

        public EntityLocalUIContext(Guid entityId)
        {
            // Writes the field directly, so no PropertyChanged fires during construction.
            _entityId = entityId;
        }

        /// <summary>
        /// Returns the args so overrides or callers can inspect them after handlers run.
        /// </summary>
        protected virtual EntityLocalUIContextEntityActionEventArgs RaiseEntityAction(EnumEntityAction action)
        {
            EntityLocalUIContextEntityActionEventArgs e = new EntityLocalUIContextEntityActionEventArgs(action);

            if (this.EntityAction != null)
            {
                this.EntityAction(this, e);
            }

            return e;
        }

        /// <summary>
        /// Demande de changement d'état pour une entité unique, s'il ok -> raise chang sinon aucun raise
        /// car on ne change rien, ce qui ouvre la porte d'une validation adaptée à chautte composant utilisant ce context
        /// entre des entités Edit par exemple
        /// </summary>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public bool TryChangeEntityId(Guid entityId)
        {
            // Same id counts as success with no events, so repeated selection is harmless.
            if (!GuidHelper.IsEqual(this.EntityId, entityId))
            {
                // A veto from CanChange leaves the id untouched and raises nothing, letting a
                // component block leaving an entity being edited.
                if (base.CanChange())
                {
                    // Set the id before RaiseChanged so listeners see the new value.
                    EntityId = entityId;
                    RaiseChanged();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        public void NotifyEntityAction(EnumEntityAction action)
        {
            RaiseEntityAction(action); 
        }

        protected override void Assign(EntityLocalUIContext source)
        {
            // Goes through the setter so copying from another context raises PropertyChanged.
            EntityId = source._entityId;
        }
    }
}
