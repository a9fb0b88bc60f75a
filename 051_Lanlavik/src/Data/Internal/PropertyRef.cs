/*
 * Holds the violations recorded against one property of an entity, together with an
 * EntityRefCollection for the entities that property references. Violations thus form a tree of
 * entity, property, child entity and so on. HasViolations and AllViolations recurse through that
 * tree, and Merge folds another PropertyRef's violations and children into this one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Data.Internal
{
    /// <summary>
    /// Violations portées par une propriété d'une entité, et celles des entités qu'elle référence.
    /// </summary>
    [Serializable]
    public class PropertyRef
    {
        private readonly string _propertyName;
        private readonly BusinessViolationCollection _violations;
        private readonly EntityRefCollection _entityChildRef = new EntityRefCollection();

        internal PropertyRef(EntityKey ownerKey, string propertyName)
        {
            _propertyName = propertyName;
            _violations = new BusinessViolationCollection(ownerKey, propertyName);
        }

        public string PropertyName
        {
            get { return _propertyName; }
        }

        public BusinessViolationCollection Violations
        {
            get { return _violations; }
        }

        /// <summary>
        /// Entités référencées par la propriété qui portent des violations.
        /// </summary>
        public EntityRefCollection EntityChildRef
        {
            get { return _entityChildRef; }
        }

        internal bool HasViolations()
        {
            return _violations.Count > 0 || _entityChildRef.HasViolations();
        }

        internal IEnumerable<BusinessViolation> AllViolations()
        {
            return _violations.Concat(_entityChildRef.AllViolations());
        }

        /// <summary>
        /// Each child goes through EntityRefCollection.Merge, which adds to the stored child with
        /// an equal key or copies into a new one, so other's children are not shared.
        /// </summary>
        internal void Merge(PropertyRef other)
        {
            _violations.Merge(other._violations);
            foreach (EntityRef child in other._entityChildRef)
            {
                _entityChildRef.Merge(child);
            }
        }
    }
}
