/*
 * Holds business violations, optionally for one property and an owner entity key, by passing that
 * property and key to the base rule-violation collection. The constructors that take a sequence
 * hand it to AddRange in their bodies, which run after the base constructor has set the owner.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data.Internal;

namespace Lanlavik.Data
{
    /// <summary>
    /// Violations métier, éventuellement celles d'une propriété.
    /// </summary>
    [Serializable]
    public class BusinessViolationCollection : RuleViolationCollection
    {
        public BusinessViolationCollection()
        {
        }

        public BusinessViolationCollection(string propertyName)
            : base(null, propertyName)
        {
        }

        public BusinessViolationCollection(IEnumerable<BusinessViolation> violations)
        {
            AddRange(violations);
        }

        internal BusinessViolationCollection(string propertyName, IEnumerable<BusinessViolation> violations)
            : base(null, propertyName)
        {
            AddRange(violations);
        }

        /// <summary>
        /// This is the only constructor that passes an owner key; the others pass null or call the
        /// base without arguments.
        /// </summary>
        internal BusinessViolationCollection(EntityKey ownerKey, string propertyName)
            : base(ownerKey, propertyName)
        {
        }

        /// <summary>
        /// Nom de la propriété dont la collection porte les violations.
        /// </summary>
        public string PropertyName
        {
            get { return OwnerPropertyName; }
        }
    }
}
