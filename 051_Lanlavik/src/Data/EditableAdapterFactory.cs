using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Lanlavik.Data
{
    /// <summary>
    /// Fabrique des adaptateurs éditables d'un arbre de vues : un adaptateur par entité, du type
    /// inscrit pour le type de l'entité, ou à défaut du type que choisit la fabrique de la couche
    /// (<see cref="GetDefaultAdapterType"/>). Les adaptateurs créés pendant l'édition entrent en édition.
    /// </summary>
    public abstract class EditableAdapterFactory
    {
        /// <summary>
        /// Fabrique de la couche d'interface, utilisée pour les adaptateurs racines qui n'en créent pas.
        /// </summary>
        private const string DefaultFactoryTypeName = "Lanlavik.Windows.Data.Internal.WindowsEditableAdapterFactory";

        private readonly Dictionary<object, IEditableAdapterBase> _adapters = new Dictionary<object, IEditableAdapterBase>(ReferenceComparer.Instance);
        private readonly Dictionary<Type, Type> _adapterTypes = new Dictionary<Type, Type>();
        private EditableAdapterFactoryState _state = EditableAdapterFactoryState.Normale;

        /// <summary>
        /// Adaptateurs créés par la fabrique, par entité.
        /// </summary>
        protected internal Dictionary<object, IEditableAdapterBase> Adapters
        {
            get { return _adapters; }
        }

        public EditableAdapterFactoryState State
        {
            get { return _state; }
        }

        protected void SetState(EditableAdapterFactoryState newState)
        {
            _state = newState;
        }

        /// <summary>
        /// Type d'adaptateur à créer pour le type d'entité donné quand aucun n'est inscrit.
        /// </summary>
        protected abstract Type GetDefaultAdapterType(Type wrappedObjectType);

        /// <summary>
        /// Type d'adaptateur du type d'entité donné : celui qui est inscrit, sinon celui par défaut.
        /// </summary>
        public Type GetAdapterType(Type wrappedObjectType)
        {
            Type adapterType;
            lock (_adapterTypes)
            {
                if (_adapterTypes.TryGetValue(wrappedObjectType, out adapterType))
                {
                    return adapterType;
                }
            }
            return GetDefaultAdapterType(wrappedObjectType);
        }

        /// <summary>
        /// Inscrit un type d'adaptateur pour le type d'entité qu'il adapte, puis, pour une liste de
        /// vues, le type de ses éléments.
        /// </summary>
        public void RegisterAdapterType(Type adapterType)
        {
            if (adapterType == null || adapterType.IsAbstract || adapterType.ContainsGenericParameters)
            {
                RegisterItemAdapterType(adapterType);
                return;
            }

            Type entityType = MetaData.EditableAdapterMetaDataRepository.GetEntityType(adapterType);
            if (entityType != null)
            {
                lock (_adapterTypes)
                {
                    if (!_adapterTypes.ContainsKey(entityType))
                    {
                        _adapterTypes.Add(entityType, adapterType);
                    }
                }
            }
            RegisterItemAdapterType(adapterType);
        }

        /// <summary>
        /// Inscrit le type d'adaptateur pour le type d'entité donné, puis, pour une liste de vues, le type
        /// de ses éléments.
        /// </summary>
        public void RegisterAdapterType(Type entityType, Type adapterType)
        {
            if (entityType != null && adapterType != null)
            {
                lock (_adapterTypes)
                {
                    if (!_adapterTypes.ContainsKey(entityType))
                    {
                        _adapterTypes.Add(entityType, adapterType);
                    }
                }
            }
            RegisterItemAdapterType(adapterType);
        }

        private void RegisterItemAdapterType(Type adapterType)
        {
            for (Type type = adapterType; type != null; type = type.BaseType)
            {
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ListViewBase<>))
                {
                    Type itemType = type.GetGenericArguments()[0];
                    if (!itemType.IsGenericParameter)
                    {
                        RegisterAdapterType(itemType);
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Inscrit les types d'adaptateurs que nomment le type donné : les types de ses propriétés
        /// qui sont des adaptateurs, et ceux des propriétés décrites pour lui.
        /// </summary>
        public void InventoryOfAdapters(Type type)
        {
            if (type == null)
            {
                return;
            }

            foreach (PropertyInfo propertyInfo in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (typeof(IEditableAdapterBase).IsAssignableFrom(propertyInfo.PropertyType))
                {
                    RegisterAdapterType(propertyInfo.PropertyType);
                }
            }

            foreach (PropertyDescription.InputPropertyDescriptorBase descriptor in MetaData.EditableAdapterMetaDataRepository.GetFor(type).InputPropertiesDescriptor.Values.ToArray())
            {
                if (descriptor.PropertyType != null && typeof(IEditableAdapterBase).IsAssignableFrom(descriptor.PropertyType))
                {
                    RegisterAdapterType(descriptor.PropertyType);
                }
            }
        }

        /// <summary>
        /// Adaptateur de l'entité, rattaché au propriétaire donné (les éléments d'une liste portent
        /// le nom de propriété de la liste).
        /// </summary>
        public IEditableAdapterBase GetAdapter(object entity, OwnedBindableObjectBase owner)
        {
            return GetAdapter(entity, owner, null, null);
        }

        /// <summary>
        /// Adaptateur de l'entité, rattaché au propriétaire donné par la propriété donnée ; il est créé
        /// du type donné s'il est concret, sinon du type inscrit pour l'entité.
        /// </summary>
        public IEditableAdapterBase GetAdapter(object entity, OwnedBindableObjectBase owner, string ownerPropertyName, Type adapterType)
        {
            if (entity == null)
            {
                return null;
            }

            string propertyName = ownerPropertyName ?? (owner == null ? null : owner.OwnerPropertyName);

            IEditableAdapterBase adapter;
            if (!_adapters.TryGetValue(entity, out adapter))
            {
                if (adapterType != null)
                {
                    RegisterAdapterType(adapterType);
                }

                Type typeToCreate = adapterType != null && !adapterType.IsAbstract && !adapterType.ContainsGenericParameters
                    ? adapterType
                    : GetAdapterType(entity.GetType());
                if (typeToCreate == null)
                {
                    throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "No adapter type for '{0}'.", entity.GetType()));
                }

                adapter = (IEditableAdapterBase)Activator.CreateInstance(typeToCreate, true);
                adapter.InitializeAdapterFactory(this);
                adapter.InitializeEntity(entity);
                _adapters[entity] = adapter;
            }

            OwnedBindableObjectBase ownedAdapter = adapter as OwnedBindableObjectBase;
            if (ownedAdapter != null && owner != null && (!ReferenceEquals(ownedAdapter.Owner, owner) || ownedAdapter.OwnerPropertyName != propertyName))
            {
                ownedAdapter.SetOwner(owner, propertyName);
            }

            OwnedEditableObjectBase editable = adapter as OwnedEditableObjectBase;
            if (_state == EditableAdapterFactoryState.Editing && editable != null && !editable.IsEditing)
            {
                editable.BeginEdit();
            }
            return adapter;
        }

        /// <summary>
        /// Adaptateurs des entités données, dans leur ordre.
        /// </summary>
        public IList GetAdapters(IList entities, OwnedBindableObjectBase owner)
        {
            List<object> adapters = new List<object>();
            if (entities != null)
            {
                foreach (object entity in entities)
                {
                    adapters.Add(GetAdapter(entity, owner));
                }
            }
            return adapters;
        }

        /// <summary>
        /// Adaptateurs déjà créés qui répondent au filtre.
        /// </summary>
        public IEnumerable<IEditableAdapterBase> GetAdapters(Func<IEditableAdapterBase, bool> predicate)
        {
            return _adapters.Values.Where(predicate).ToList();
        }

        /// <summary>
        /// Entité adaptée par l'objet donné ; un objet qui n'est pas un adaptateur est lui-même l'entité.
        /// </summary>
        public object GetEntity(object adapter)
        {
            IEditableAdapterBase editableAdapter = adapter as IEditableAdapterBase;
            return editableAdapter == null ? adapter : editableAdapter.Entity;
        }

        /// <summary>
        /// Retient l'adaptateur donné pour l'entité.
        /// </summary>
        internal void RegisterAdapter(object entity, IEditableAdapterBase adapter)
        {
            if (entity != null)
            {
                _adapters[entity] = adapter;
            }
        }

        /// <summary>
        /// Oublie l'adaptateur de l'entité.
        /// </summary>
        public void RemoveAdapter(object entity)
        {
            if (entity != null)
            {
                _adapters.Remove(entity);
            }
        }

        /// <summary>
        /// Fabrique du premier propriétaire adaptateur qui en a une.
        /// </summary>
        internal static EditableAdapterFactory FindOwnerFactory(OwnedBindableObjectBase owner)
        {
            for (OwnedBindableObjectBase current = owner; current != null; current = current.Owner)
            {
                EditableAdapterBase adapter = current as EditableAdapterBase;
                if (adapter != null && adapter.HasAdapterFactory)
                {
                    return adapter.AdapterFactory;
                }
                IListViewBaseInternal list = current as IListViewBaseInternal;
                if (list != null && list.HasAdapterFactory)
                {
                    return list.AdapterFactory;
                }
            }
            return null;
        }

        /// <summary>
        /// Fabrique d'un adaptateur racine : celle que crée sa méthode CreateAdapterFactory s'il en a
        /// une (les modules), sinon celle de la couche d'interface.
        /// </summary>
        internal static EditableAdapterFactory CreateRootFactory(object rootAdapter)
        {
            for (Type type = rootAdapter.GetType(); type != null && type != typeof(object); type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if ((method.Name == "CreateAdapterFactory" || method.Name.EndsWith(".CreateAdapterFactory", StringComparison.Ordinal))
                        && method.GetParameters().Length == 0 && typeof(EditableAdapterFactory).IsAssignableFrom(method.ReturnType))
                    {
                        return (EditableAdapterFactory)method.Invoke(rootAdapter, null);
                    }
                }
            }

            Type defaultFactoryType = typeof(EditableAdapterFactory).Assembly.GetType(DefaultFactoryTypeName);
            if (defaultFactoryType == null)
            {
                throw new InvalidOperationException("No adapter factory for " + rootAdapter.GetType().FullName);
            }
            return (EditableAdapterFactory)Activator.CreateInstance(defaultFactoryType, true);
        }

        /// <summary>
        /// Comparaison des entités par identité : deux entités égales restent deux entités.
        /// </summary>
        private sealed class ReferenceComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();

            bool IEqualityComparer<object>.Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            int IEqualityComparer<object>.GetHashCode(object obj)
            {
                return RuntimeHelpers.GetHashCode(obj);
            }
        }
    }
}
