using System;
using System.Collections.Generic;

namespace Lanlavik.Data
{
    /// <summary>
    /// Entité dont les propriétés ne sont connues qu'à l'exécution : ses valeurs sont rangées par nom de
    /// propriété, selon la description de type dont elle est issue.
    /// </summary>
    [Serializable]
    public class DynamicEntity
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public DynamicEntity()
        {
            DynamicEntityKey = Guid.NewGuid();
        }

        /// <summary>
        /// Description de type de l'entité ; null pour une entité pas encore initialisée.
        /// </summary>
        [NonSerialized]
        private DynamicViewTypeDescription _typeDescription;

        internal DynamicViewTypeDescription TypeDescription
        {
            get { return _typeDescription; }
            set { _typeDescription = value; }
        }

        /// <summary>
        /// Clé technique propre à l'instance.
        /// </summary>
        public Guid DynamicEntityKey { get; private set; }

        /// <summary>
        /// Nom métier de la description de l'entité ; null pour une entité pas encore initialisée.
        /// </summary>
        public string BusinessName
        {
            get { return _typeDescription == null ? null : _typeDescription.BusinessName; }
        }

        public string Name { get; set; }

        /// <summary>
        /// Valeurs de l'entité par nom de propriété.
        /// </summary>
        public Dictionary<string, object> Values
        {
            get { return _values; }
        }

        /// <summary>
        /// Valeur de la propriété donnée ; la valeur par défaut du type pour une valeur absente ou nulle.
        /// </summary>
        public T GetValue<T>(string propertyName)
        {
            object value;
            if (!_values.TryGetValue(propertyName, out value) || value == null || value == DBNull.Value)
            {
                return default(T);
            }
            return (T)value;
        }

        /// <summary>
        /// Copie profonde de l'entité, de même description.
        /// </summary>
        public object DeepCopy()
        {
            DynamicEntity copy = new DynamicEntity();
            copy._typeDescription = _typeDescription;
            copy.Name = Name;
            foreach (KeyValuePair<string, object> value in _values)
            {
                copy._values.Add(value.Key, CloneableManager.DeepCopy(value.Value));
            }
            return copy;
        }
    }
}
