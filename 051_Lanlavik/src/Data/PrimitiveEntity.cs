/*
 * Wraps one value so it can be handled as an entity, also exposed untyped through
 * IPrimitiveEntityInternal. Equality and hashing follow the wrapped value, so two wrappers of
 * equal values are equal.
 */
using System;
using System.Collections.Generic;

namespace Lanlavik.Data
{
    /// <summary>
    /// Entité qui porte une valeur primitive, pour qu'une liste de valeurs soit éditée comme une liste d'entités.
    /// </summary>
    /// <typeparam name="T">Type de la valeur.</typeparam>
    [Serializable]
    public class PrimitiveEntity<T> : IPrimitiveEntityInternal
    {
        private T _value;

        public PrimitiveEntity()
        {
        }

        public PrimitiveEntity(T value)
        {
            _value = value;
        }

        public T Value
        {
            get { return _value; }
            set { _value = value; }
        }

        object IPrimitiveEntityInternal.Value
        {
            get { return _value; }
        }

        public override bool Equals(object obj)
        {
            PrimitiveEntity<T> other = obj as PrimitiveEntity<T>;
            if (other == null)
            {
                return false;
            }
            // Both objects must be the same closed type: a PrimitiveEntity<long> holding 5 never
            // equals a PrimitiveEntity<int> holding 5.
            return ReferenceEquals(this, other) || EqualityComparer<T>.Default.Equals(_value, other._value);
        }

        public override int GetHashCode()
        {
            // A null value hashes to 0, which is consistent with Equals treating two null values
            // as equal.
            return _value == null ? 0 : _value.GetHashCode();
        }

        public override string ToString()
        {
            return _value == null ? string.Empty : _value.ToString();
        }
    }
}
