/*
 * Keeps one PropertyRef per property name for a single owning entity key. Each reference is
 * created on first lookup, so a name appears at most once. Merge folds another reference into the
 * one held for its name.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Lanlavik.Data.Internal
{
    /// <summary>
    /// Propriétés d'une entité qui portent des violations, indexées par leur nom.
    /// </summary>
    [Serializable]
    public class PropertyRefCollection : IEnumerable<PropertyRef>
    {
        private readonly EntityKey _ownerKey;
        private readonly List<PropertyRef> _items = new List<PropertyRef>();

        internal PropertyRefCollection(EntityKey ownerKey)
        {
            _ownerKey = ownerKey;
        }

        /// <summary>
        /// Référence de la propriété nommée, créée au premier accès.
        /// </summary>
        public PropertyRef this[string propertyName]
        {
            get
            {
                // Linear search with ordinal comparison, so the match is case-sensitive: "Name"
                // and "name" give two entries.
                PropertyRef propertyRef = Find(propertyName);
                if (propertyRef == null)
                {
                    propertyRef = new PropertyRef(_ownerKey, propertyName);
                    _items.Add(propertyRef);
                }
                return propertyRef;
            }
        }

        public int Count
        {
            get { return _items.Count; }
        }

        private PropertyRef Find(string propertyName)
        {
            return _items.Find(p => string.Equals(p.PropertyName, propertyName, StringComparison.Ordinal));
        }

        internal void Merge(PropertyRef other)
        {
            // If no entry exists yet, the indexer first adds a new empty reference. The contents
            // of other are copied into it, and other itself is never stored.
            PropertyRef existing = this[other.PropertyName];
            // When other is already the stored instance, there is nothing to merge.
            if (!ReferenceEquals(existing, other))
            {
                existing.Merge(other);
            }
        }

        public IEnumerator<PropertyRef> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
