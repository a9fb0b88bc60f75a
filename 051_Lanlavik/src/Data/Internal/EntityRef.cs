using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Data.Internal
{
    /// <summary>
    /// Violations portées par une entité et par ses propriétés.
    /// </summary>
    [Serializable]
    public class EntityRef
    {
        private readonly EntityKey _idEntity;
        private readonly RuleViolationCollection _violations;
        private readonly PropertyRefCollection _propertiesRef;

        internal EntityRef(EntityKey idEntity)
        {
            _idEntity = idEntity;
            _violations = new RuleViolationCollection(idEntity, null);
            _propertiesRef = new PropertyRefCollection(idEntity);
        }

        /// <summary>
        /// Clé de l'entité.
        /// </summary>
        public EntityKey IdEntity
        {
            get { return _idEntity; }
        }

        /// <summary>
        /// Violations de l'entité qui ne portent pas sur une propriété.
        /// </summary>
        public RuleViolationCollection Violations
        {
            get { return _violations; }
        }

        public PropertyRefCollection PropertiesRef
        {
            get { return _propertiesRef; }
        }

        /// <summary>
        /// Erreurs de l'entité, de ses propriétés et des entités que celles-ci référencent.
        /// </summary>
        public BusinessViolationCollection Errors()
        {
            return new BusinessViolationCollection(AllViolations().Where(v => v.Level == BusinessViolationLevel.Error));
        }

        internal bool HasViolations()
        {
            return _violations.Count > 0 || _propertiesRef.Any(p => p.HasViolations());
        }

        internal IEnumerable<BusinessViolation> AllViolations()
        {
            return _violations.Concat(_propertiesRef.SelectMany(p => p.AllViolations()));
        }

        internal void Merge(EntityRef other)
        {
            _violations.Merge(other._violations);
            foreach (PropertyRef propertyRef in other._propertiesRef)
            {
                _propertiesRef.Merge(propertyRef);
            }
        }
    }
}
