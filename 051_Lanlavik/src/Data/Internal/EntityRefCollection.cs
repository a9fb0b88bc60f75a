/*
 * Keeps one EntityRef per entity in a list that is searched linearly. A lookup by an EntityKey
 * compares keys with Equals, while any other object is tested with EntityKey.Match against each
 * stored key. Add and Merge fold an incoming reference into the stored one with an equal key,
 * creating a fresh stored reference when none exists. HasViolations and AllViolations walk down
 * through each EntityRef and its PropertyRef children.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Data.Internal
{
    /// <summary>
    /// Entités qui portent des violations, indexées par l'entité elle-même (voir <see cref="EntityKey.Match"/>).
    /// </summary>
    [Serializable]
    public class EntityRefCollection : IEnumerable<EntityRef>
    {
        private readonly List<EntityRef> _items = new List<EntityRef>();

        /// <summary>
        /// Référence de l'entité, créée au premier accès. L'affectation remplace la référence de
        /// l'entité par celle donnée.
        /// </summary>
        public EntityRef this[object entity]
        {
            // Reading an entity that has no reference appends an empty EntityRef, so Count grows
            // even when nothing is recorded for that entity.
            get
            {
                if (entity == null)
                    throw new ArgumentNullException("entity");

                int index = IndexOf(entity);
                if (index >= 0)
                {
                    return _items[index];
                }

                EntityRef entityRef = new EntityRef(EntityKey.Create(entity));
                _items.Add(entityRef);
                return entityRef;
            }
            set
            {
                if (entity == null)
                    throw new ArgumentNullException("entity");

                int index = IndexOf(entity);
                // A null value removes the entity's reference. Otherwise the given instance is
                // stored as is, without merging, either replacing the one found or appended to the
                // list.
                if (value == null)
                {
                    if (index >= 0)
                    {
                        _items.RemoveAt(index);
                    }
                }
                else if (index >= 0)
                {
                    _items[index] = value;
                }
                else
                {
                    _items.Add(value);
                }
            }
        }

        public int Count
        {
            get { return _items.Count; }
        }

        /// <summary>
        /// Ajoute une référence d'entité, fusionnée avec celle de la même entité si elle existe.
        /// </summary>
        public void Add(EntityRef entityRef)
        {
            Merge(entityRef);
        }

        public void Clear()
        {
            _items.Clear();
        }

        private int IndexOf(object entity)
        {
            EntityKey key = entity as EntityKey;
            for (int i = 0; i < _items.Count; i++)
            {
                // Returns the first matching position, or -1 when nothing matches.
                if (key != null ? _items[i].IdEntity.Equals(key) : _items[i].IdEntity.Match(entity))
                {
                    return i;
                }
            }
            return -1;
        }

        internal void Merge(EntityRef other)
        {
            if (other == null)
            {
                return;
            }

            // Matching here uses key equality, not Match. When nothing matches, an empty reference
            // with the same key is stored and other is merged into it, so other itself never
            // enters the list.
            EntityRef existing = _items.FirstOrDefault(e => e.IdEntity.Equals(other.IdEntity));
            if (existing == null)
            {
                // Une copie est ajoutée, pour que le résultat fusionné ne modifie pas l'autre.
                existing = new EntityRef(other.IdEntity);
                _items.Add(existing);
            }
            // Skips merging a stored reference into itself, which happens when other is already
            // the list's own instance.
            if (!ReferenceEquals(existing, other))
            {
                existing.Merge(other);
            }
        }

        internal bool HasViolations()
        {
            return _items.Any(e => e.HasViolations());
        }

        internal IEnumerable<BusinessViolation> AllViolations()
        {
            return _items.SelectMany(e => e.AllViolations());
        }

        public IEnumerator<EntityRef> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
