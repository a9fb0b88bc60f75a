using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Data.Backup;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Progressive memento of a dynamic entity: keeps its name and a deep copy of its values, and puts
    /// them back in the same entity instance, so that the view keeps its entity.
    /// </summary>
    internal sealed class DynamicEntityProgressiveMemento : ProgressiveMemento
    {
        private readonly DynamicEntity _entity;
        private readonly string _savedName;
        private readonly Dictionary<string, object> _savedValues = new Dictionary<string, object>();

        internal DynamicEntityProgressiveMemento(DynamicEntity entity, DynamicView view, ProgressiveMemento childMemento)
            : base(view, childMemento)
        {
            _entity = entity;
            if (entity != null)
            {
                _savedName = entity.Name;
                foreach (KeyValuePair<string, object> value in entity.Values)
                {
                    _savedValues.Add(value.Key, CloneableManager.DeepCopy(value.Value));
                }
            }
        }

        /// <summary>
        /// The entity gets its saved name and values back, then the view is refreshed.
        /// </summary>
        protected override void RestoreInternal()
        {
            if (_entity == null)
            {
                return;
            }
            _entity.Name = _savedName;
            _entity.Values.Clear();
            foreach (KeyValuePair<string, object> value in _savedValues)
            {
                _entity.Values.Add(value.Key, CloneableManager.DeepCopy(value.Value));
            }
            Owner.Refresh();
        }
    }
}
