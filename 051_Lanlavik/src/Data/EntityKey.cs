using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

namespace Lanlavik.Data
{
    /// <summary>
    /// Clé d'une entité : son type et les valeurs des propriétés marquées <see cref="KeyAttribute"/>.
    /// Deux clés sont égales quand leurs types et leurs valeurs le sont. Une entité sans clé est
    /// désignée par sa référence.
    /// </summary>
    [Serializable]
    public class EntityKey : IEquatable<EntityKey>
    {
        private static readonly ConcurrentDictionary<Type, PropertyInfo[]> _keyProperties = new ConcurrentDictionary<Type, PropertyInfo[]>();

        private readonly Type _entityType;
        private readonly List<KeyValuePair<string, object>> _values = new List<KeyValuePair<string, object>>();

        [NonSerialized]
        private readonly object _entity;

        /// <summary>
        /// Crée une clé vide pour le type donné ; les valeurs sont ajoutées par <see cref="AddValue"/>.
        /// </summary>
        public EntityKey(Type entityType)
        {
            if (entityType == null)
                throw new ArgumentNullException("entityType");

            _entityType = entityType;
        }

        private EntityKey(object entity, bool byReference)
        {
            _entityType = entity.GetType();
            if (byReference)
            {
                _entity = entity;
            }
        }

        /// <summary>
        /// Type de l'entité désignée.
        /// </summary>
        public Type EntityType
        {
            get { return _entityType; }
        }

        /// <summary>
        /// Valeur de la propriété de clé nommée, null si elle n'en fait pas partie.
        /// </summary>
        public object this[string propertyName]
        {
            get
            {
                foreach (KeyValuePair<string, object> pair in _values)
                {
                    if (string.Equals(pair.Key, propertyName, StringComparison.Ordinal))
                    {
                        return pair.Value;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Ajoute ou remplace la valeur d'une propriété de la clé.
        /// </summary>
        public void AddValue(string propertyName, object value)
        {
            if (string.IsNullOrEmpty(propertyName))
                throw new ArgumentNullException("propertyName");

            for (int i = 0; i < _values.Count; i++)
            {
                if (string.Equals(_values[i].Key, propertyName, StringComparison.Ordinal))
                {
                    _values[i] = new KeyValuePair<string, object>(propertyName, value);
                    return;
                }
            }
            _values.Add(new KeyValuePair<string, object>(propertyName, value));
        }

        /// <summary>
        /// Ajoute ou remplace la valeur typée d'une propriété de la clé.
        /// </summary>
        public void AddValue<T>(string propertyName, T value)
        {
            AddValue(propertyName, (object)value);
        }

        /// <summary>
        /// Indique si l'entité est celle que désigne la clé : même référence pour une clé sans valeur,
        /// sinon une entité du type de la clé dont les propriétés de clé ont les mêmes valeurs.
        /// </summary>
        public bool Match(object entity)
        {
            if (entity == null)
            {
                return false;
            }

            if (_values.Count == 0)
            {
                return _entity != null ? ReferenceEquals(_entity, entity) : false;
            }

            if (!_entityType.IsInstanceOfType(entity))
            {
                return false;
            }

            Type type = entity.GetType();
            foreach (KeyValuePair<string, object> pair in _values)
            {
                PropertyInfo property = type.GetProperty(pair.Key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (property == null || !Equals(property.GetValue(entity, null), pair.Value))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Crée la clé d'une entité à partir de ses propriétés de clé primaire ; une entité qui n'en a
        /// pas est désignée par sa référence.
        /// </summary>
        public static EntityKey Create(object entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");

            EntityKey existingKey = entity as EntityKey;
            if (existingKey != null)
            {
                return existingKey;
            }

            PropertyInfo[] properties = GetKeyProperties(entity.GetType());
            EntityKey key = new EntityKey(entity, properties.Length == 0);
            foreach (PropertyInfo property in properties)
            {
                key.AddValue(property.Name, property.GetValue(entity, null));
            }
            return key;
        }

        /// <summary>
        /// Renvoie la clé d'une entité : la valeur de sa propriété de clé quand elle n'en a qu'une,
        /// sinon l'<see cref="EntityKey"/> de ses propriétés de clé.
        /// </summary>
        /// <exception cref="InvalidOperationException">Le type de l'entité n'a pas de clé.</exception>
        public static object GetKey(object entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");

            PropertyInfo[] properties = GetKeyProperties(entity.GetType());
            if (properties.Length == 0)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Le type {0} n'a pas de propriété marquée Key.", entity.GetType().FullName));
            }

            if (properties.Length == 1)
            {
                return properties[0].GetValue(entity, null);
            }

            return Create(entity);
        }

        /// <summary>
        /// Propriétés de clé primaire d'un type, dans l'ordre de leur déclaration.
        /// </summary>
        internal static PropertyInfo[] GetKeyProperties(Type type)
        {
            return _keyProperties.GetOrAdd(type, t => t.GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Where(p => p.GetIndexParameters().Length == 0)
                .Where(p => p.GetCustomAttributes(typeof(KeyAttribute), true).OfType<KeyAttribute>().Any(a => a.Usage == null))
                .OrderBy(p => p.MetadataToken)
                .ToArray());
        }

        public bool Equals(EntityKey other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            if (_entityType != other._entityType || _values.Count != other._values.Count)
            {
                return false;
            }
            if (_values.Count == 0)
            {
                return _entity != null && ReferenceEquals(_entity, other._entity);
            }
            foreach (KeyValuePair<string, object> pair in _values)
            {
                if (!other._values.Any(o => string.Equals(o.Key, pair.Key, StringComparison.Ordinal) && Equals(o.Value, pair.Value)))
                {
                    return false;
                }
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as EntityKey);
        }

        public override int GetHashCode()
        {
            if (_values.Count == 0)
            {
                return _entity != null ? RuntimeHelpers.GetHashCode(_entity) : _entityType.GetHashCode();
            }

            int hash = _entityType.GetHashCode();
            foreach (KeyValuePair<string, object> pair in _values)
            {
                // L'ordre des valeurs ne compte pas dans l'égalité : on combine par ou exclusif.
                hash ^= StringComparer.Ordinal.GetHashCode(pair.Key) ^ (pair.Value == null ? 0 : pair.Value.GetHashCode());
            }
            return hash;
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder(_entityType.Name);
            builder.Append('(');
            builder.Append(string.Join(", ", _values.Select(p => string.Format(CultureInfo.InvariantCulture, "{0}={1}", p.Key, p.Value))));
            builder.Append(')');
            return builder.ToString();
        }
    }
}
