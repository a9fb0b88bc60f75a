/*
 * Builds, by reflection, the property metadata of an adapter type and of the entity type it wraps:
 * a lookup by name, a dependency graph taken from DependOnAttribute, and the lists of properties
 * that take part in change notifications. The constructor reads the entity first and then the
 * adapter, so when both declare a name, the entity's property wins in the name lookup. Later
 * registrations and lookups take _sync. The copy constructor snapshots another instance under that
 * instance's lock, so the copy can be extended without changing the source. The public collection
 * properties return the stored collections themselves, not copies.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Lanlavik.Data.PropertyDescription;

namespace Lanlavik.Data.MetaData
{
    /// <summary>
    /// Métadonnées d'un type d'adaptateur : ses propriétés et celles de l'entité qu'il adapte, les
    /// descriptions de propriétés inscrites pour lui, les dépendances entre propriétés et les options
    /// de notification.
    /// </summary>
    public class EditableAdapterMetaData
    {
        private readonly Type _adapterType;
        private readonly Type _entityType;
        private readonly Dictionary<string, InputPropertyDescriptorBase> _inputPropertiesDescriptor;
        private readonly Dictionary<string, PropertyInfo> _wrappedProperties;
        private readonly Dictionary<string, PropertyInfo> _wrapperProperties;
        private readonly List<PropertyInfo> _allDependOn;
        private readonly Dictionary<string, List<PropertyInfo>> _propertiesDependOn;
        private readonly List<PropertyInfo> _automaticRaise;
        private readonly List<PropertyInfo> _notifyDependOn;
        /// <summary>
        /// Guards the dictionaries and lists for the registration and lookup methods that run after
        /// construction.
        /// </summary>
        private readonly object _sync = new object();

        /// <summary>
        /// Propriétés connues par leur nom : celles de l'entité et celles de l'adaptateur.
        /// </summary>
        protected internal readonly Dictionary<string, PropertyInfo> _propertyInfoByName;

        public EditableAdapterMetaData(Type adapterType, Type entityType)
        {
            _adapterType = adapterType;
            _entityType = entityType;
            // Ordinal comparers make names case-sensitive, so "Label" and "label" are different
            // keys.
            _inputPropertiesDescriptor = new Dictionary<string, InputPropertyDescriptorBase>(StringComparer.Ordinal);
            _wrappedProperties = new Dictionary<string, PropertyInfo>(StringComparer.Ordinal);
            _wrapperProperties = new Dictionary<string, PropertyInfo>(StringComparer.Ordinal);
            _propertyInfoByName = new Dictionary<string, PropertyInfo>(StringComparer.Ordinal);
            _allDependOn = new List<PropertyInfo>();
            _propertiesDependOn = new Dictionary<string, List<PropertyInfo>>(StringComparer.Ordinal);
            _automaticRaise = new List<PropertyInfo>();
            _notifyDependOn = new List<PropertyInfo>();

            // A null entity type gives metadata for the adapter's own properties only.
            if (entityType != null)
            {
                foreach (PropertyInfo propertyInfo in GetPublicProperties(entityType))
                {
                    _wrappedProperties[propertyInfo.Name] = propertyInfo;
                    _propertyInfoByName[propertyInfo.Name] = propertyInfo;
                    RegisterDependOn(propertyInfo);
                }
            }

            if (adapterType != null)
            {
                foreach (PropertyInfo propertyInfo in GetPublicProperties(adapterType))
                {
                    _wrapperProperties[propertyInfo.Name] = propertyInfo;
                    // When the adapter redeclares a name the entity already has,
                    // _propertyInfoByName keeps the entity's property and the adapter's goes only
                    // into _wrapperProperties. Example: if both declare Label,
                    // _propertyInfoByName["Label"] is the entity's property.
                    if (!_propertyInfoByName.ContainsKey(propertyInfo.Name))
                    {
                        _propertyInfoByName[propertyInfo.Name] = propertyInfo;
                    }
                    RegisterDependOn(propertyInfo);

                    // The attribute is searched with inherit set to true. When it is absent, both
                    // notification options default to on.
                    NotifyPropertyChangedOptionsAttribute options = (NotifyPropertyChangedOptionsAttribute)Attribute.GetCustomAttribute(propertyInfo, typeof(NotifyPropertyChangedOptionsAttribute), true);
                    // Only adapter properties are registered here. Entity properties join the
                    // notification lists only through a later call to
                    // RegisterPropertyForNotifications.
                    RegisterPropertyForNotifications(propertyInfo, options == null || options.AutomaticRaisePropertyChanged, options == null || options.NotifyDependOnProperty);
                }
            }
        }

        /// <summary>
        /// Copie des métadonnées données, que l'on complète ensuite.
        /// </summary>
        public EditableAdapterMetaData(EditableAdapterMetaData metaData)
        {
            _adapterType = metaData._adapterType;
            _entityType = metaData._entityType;
            // Locking the source keeps it from changing halfway through the copy. Every collection
            // is rebuilt, so later registrations on either instance stay separate.
            lock (metaData._sync)
            {
                _inputPropertiesDescriptor = new Dictionary<string, InputPropertyDescriptorBase>(metaData._inputPropertiesDescriptor, StringComparer.Ordinal);
                _wrappedProperties = new Dictionary<string, PropertyInfo>(metaData._wrappedProperties, StringComparer.Ordinal);
                _wrapperProperties = new Dictionary<string, PropertyInfo>(metaData._wrapperProperties, StringComparer.Ordinal);
                _propertyInfoByName = new Dictionary<string, PropertyInfo>(metaData._propertyInfoByName, StringComparer.Ordinal);
                _allDependOn = new List<PropertyInfo>(metaData._allDependOn);
                // The inner dependent lists are copied too. Copying only the dictionary would
                // leave the two instances sharing, and jointly changing, each list.
                _propertiesDependOn = metaData._propertiesDependOn.ToDictionary(p => p.Key, p => new List<PropertyInfo>(p.Value), StringComparer.Ordinal);
                _automaticRaise = new List<PropertyInfo>(metaData._automaticRaise);
                _notifyDependOn = new List<PropertyInfo>(metaData._notifyDependOn);
            }
        }

        public Type AdapterType
        {
            get { return _adapterType; }
        }

        public Type EntityType
        {
            get { return _entityType; }
        }

        /// <summary>
        /// Descriptions de propriétés inscrites pour le type, par nom.
        /// </summary>
        public Dictionary<string, InputPropertyDescriptorBase> InputPropertiesDescriptor
        {
            get { return _inputPropertiesDescriptor; }
        }

        /// <summary>
        /// Propriétés de l'entité adaptée, par nom.
        /// </summary>
        public Dictionary<string, PropertyInfo> WrappedProperties
        {
            get { return _wrappedProperties; }
        }

        /// <summary>
        /// Propriétés propres de l'adaptateur, par nom.
        /// </summary>
        public Dictionary<string, PropertyInfo> WrapperProperties
        {
            get { return _wrapperProperties; }
        }

        /// <summary>
        /// Propriétés qui dépendent d'une autre propriété.
        /// </summary>
        public List<PropertyInfo> AllDependOn
        {
            get { return _allDependOn; }
        }

        /// <summary>
        /// Propriétés notifiées avec toutes les autres lors d'un rafraîchissement.
        /// </summary>
        public List<PropertyInfo> AllKnownPropertiesWithAutomaticRaisePropertyChangedEvent
        {
            get { return _automaticRaise; }
        }

        /// <summary>
        /// Propriétés dont le changement est transmis aux propriétés du propriétaire qui en dépendent.
        /// </summary>
        public List<PropertyInfo> AllKnownPropertiesWithNotifyDependOnProperty
        {
            get { return _notifyDependOn; }
        }

        /// <summary>
        /// Descriptions de composant de toutes les propriétés de l'adaptateur ; une nouvelle liste à chaque appel.
        /// </summary>
        public virtual List<PropertyDescriptor> AllPropertyDescriptors
        {
            get
            {
                // A new list on each call, empty when there is no adapter type. TypeDescriptor can
                // also return descriptors added by type description providers, not only reflected
                // ones.
                List<PropertyDescriptor> propertyDescriptors = new List<PropertyDescriptor>();
                if (_adapterType != null)
                {
                    foreach (PropertyDescriptor propertyDescriptor in TypeDescriptor.GetProperties(_adapterType))
                    {
                        propertyDescriptors.Add(propertyDescriptor);
                    }
                }
                return propertyDescriptors;
            }
        }

        /// <summary>
        /// Propriétés qui dépendent de la propriété (ou du chemin) donnée ; la liste est créée au besoin.
        /// </summary>
        public List<PropertyInfo> AllPropertiesDependOn(string propertyName)
        {
            lock (_sync)
            {
                List<PropertyInfo> dependents;
                // On a miss, an empty list is stored under the name. The list returned is the
                // stored one, so adding to it changes the graph; RegisterDependOn relies on this.
                if (!_propertiesDependOn.TryGetValue(propertyName, out dependents))
                {
                    dependents = new List<PropertyInfo>();
                    _propertiesDependOn.Add(propertyName, dependents);
                }
                return dependents;
            }
        }

        /// <summary>
        /// Propriétés qui dépendent de la propriété (ou du chemin) donnée, sans rien créer.
        /// </summary>
        internal IList<PropertyInfo> GetDependents(string propertyName)
        {
            lock (_sync)
            {
                List<PropertyInfo> dependents;
                // Returns a snapshot array taken under the lock, and a miss adds no key, unlike
                // AllPropertiesDependOn.
                return _propertiesDependOn.TryGetValue(propertyName, out dependents) ? dependents.ToArray() : new PropertyInfo[0];
            }
        }

        public bool TryGetInputPropertyDescriptor(string propertyName, out InputPropertyDescriptorBase descriptor)
        {
            lock (_sync)
            {
                return _inputPropertiesDescriptor.TryGetValue(propertyName, out descriptor);
            }
        }

        public void RegisterInputPropertyDescriptor(string propertyName, InputPropertyDescriptorBase descriptor)
        {
            lock (_sync)
            {
                _inputPropertiesDescriptor[propertyName] = descriptor;
            }
        }

        /// <summary>
        /// Inscrit une propriété pour la notification automatique et pour la transmission au propriétaire.
        /// </summary>
        public void RegisterPropertyForNotifications(PropertyInfo propertyInfo, bool automaticRaisePropertyChanged, bool notifyDependOnProperty)
        {
            // Indexers are never registered for notifications.
            if (propertyInfo.GetIndexParameters().Length > 0)
            {
                return;
            }

            lock (_sync)
            {
                // Contains is a linear search, so registering the same property twice leaves one
                // entry.
                if (automaticRaisePropertyChanged && !_automaticRaise.Contains(propertyInfo))
                {
                    _automaticRaise.Add(propertyInfo);
                }
                if (notifyDependOnProperty && !_notifyDependOn.Contains(propertyInfo))
                {
                    _notifyDependOn.Add(propertyInfo);
                }
            }
        }

        /// <summary>
        /// Propriété connue du nom donné : d'abord celles de l'entité, puis celles de l'adaptateur ;
        /// à défaut, celle que résout le complément, retenue pour les appels suivants.
        /// </summary>
        internal PropertyInfo GetPropertyInfo(string propertyName, TypeMetaDataRepositoryComplementary complementary)
        {
            lock (_sync)
            {
                PropertyInfo propertyInfo;
                // Entity properties are checked first. _propertyInfoByName then covers
                // adapter-only properties and names cached from earlier resolutions.
                if (_wrappedProperties.TryGetValue(propertyName, out propertyInfo) || _propertyInfoByName.TryGetValue(propertyName, out propertyInfo))
                {
                    return propertyInfo;
                }
            }

            // The complementary lookup runs outside the lock and is keyed by the adapter type. Two
            // threads missing on the same name can both resolve it, and the later write wins.
            PropertyInfo resolved = complementary == null ? null : complementary.GetPropertyInfo(_adapterType, propertyName);
            if (resolved != null)
            {
                lock (_sync)
                {
                    // Caching makes the next call hit the lookup above. A null result is not
                    // cached, so an unknown name asks the complementary again on each call.
                    _propertyInfoByName[propertyName] = resolved;
                }
            }
            return resolved;
        }

        private void RegisterDependOn(PropertyInfo propertyInfo)
        {
            // Each DependOn attribute adds the property under the name it gives, while
            // _allDependOn lists the property once. Example: FullName with DependOn("First") and
            // DependOn("Last") appears once in _allDependOn, and in the dependents of both "First"
            // and "Last".
            object[] dependOnAttributes = propertyInfo.GetCustomAttributes(typeof(DependOnAttribute), true);
            foreach (DependOnAttribute dependOn in dependOnAttributes)
            {
                if (!_allDependOn.Contains(propertyInfo))
                {
                    _allDependOn.Add(propertyInfo);
                }
                List<PropertyInfo> dependents = AllPropertiesDependOn(dependOn.PropertyName);
                if (!dependents.Contains(propertyInfo))
                {
                    dependents.Add(propertyInfo);
                }
            }
        }

        private static IEnumerable<PropertyInfo> GetPublicProperties(Type type)
        {
            // Une propriété redéclarée (new) n'est retenue qu'une fois : la plus dérivée.
            Dictionary<string, PropertyInfo> properties = new Dictionary<string, PropertyInfo>(StringComparer.Ordinal);
            // Walks from the most derived type up to, but not including, object, with
            // DeclaredOnly. The first property seen for a name is therefore the most derived one,
            // and a new redeclaration hides the base one.
            for (Type current = type; current != null && current != typeof(object); current = current.BaseType)
            {
                foreach (PropertyInfo propertyInfo in current.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    // Indexers are left out because they cannot be looked up by name alone.
                    if (propertyInfo.GetIndexParameters().Length == 0 && !properties.ContainsKey(propertyInfo.Name))
                    {
                        properties.Add(propertyInfo.Name, propertyInfo);
                    }
                }
            }

            // An interface has no base type, so the loop above read only the interface itself.
            // GetInterfaces adds the inherited interfaces, whose properties GetProperties on an
            // interface does not return.
            if (type.IsInterface)
            {
                foreach (Type interfaceType in type.GetInterfaces())
                {
                    foreach (PropertyInfo propertyInfo in interfaceType.GetProperties())
                    {
                        if (propertyInfo.GetIndexParameters().Length == 0 && !properties.ContainsKey(propertyInfo.Name))
                        {
                            properties.Add(propertyInfo.Name, propertyInfo);
                        }
                    }
                }
            }
            // Dictionary does not guarantee the order of Values, so callers should not rely on
            // declaration order.
            return properties.Values;
        }

        public override string ToString()
        {
            // A null type formats as an empty string, so metadata with no entity type reads as
            // "AdapterName ()".
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} ({1})", _adapterType, _entityType);
        }
    }
}
