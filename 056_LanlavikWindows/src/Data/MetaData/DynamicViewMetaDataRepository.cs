/*
 * Builds and caches the metadata for dynamic views, one DynamicViewMetaData for each
 * DynamicViewTypeDescription. The public GetFor overloads resolve a type description and a base
 * EditableAdapterMetaData, and the private GetFor either returns the cached instance or builds
 * one. To build it, GetFor walks every property name in the description. A calculated column
 * becomes a view-side (wrapper) property; any other column becomes an entity-side (wrapped)
 * property. For each one it registers an input descriptor chosen by
 * TryGetInputPropertiesDescriptor, a fast getter/setter descriptor, any DependOn links and change
 * notifications. DynamicViewMetaData keeps these extra descriptors and adds them to the inherited
 * descriptor list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Lanlavik.Data;
using Lanlavik.Data.MetaData;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Windows.Data.MetaData
{
	internal sealed class DynamicViewMetaData : EditableAdapterMetaData
	{
		private readonly DynamicViewTypeDescription _typeDescription;
		/// <summary>
		/// Entity-side and view-side fast descriptors, keyed by property name; the Register methods
		/// keep only the first descriptor registered under a given name.
		/// </summary>
		private readonly Dictionary<string, PropertyDescriptor> DynamicEntityProperties = new Dictionary<string, PropertyDescriptor>();
		private readonly Dictionary<string, PropertyDescriptor> DynamicViewProperties = new Dictionary<string, PropertyDescriptor>();
		/// <summary>
		/// Caches, by property name, whether a property builds a view; ExtendedIsBuildViewInCache
		/// uses Add, so recording the same name twice throws.
		/// </summary>
		private readonly Dictionary<string, bool> _propertiesWithBuildView = new Dictionary<string, bool>();

		internal DynamicViewMetaData(DynamicViewTypeDescription typeDescription, EditableAdapterMetaData metadata)
			: base(metadata)
		{
			_typeDescription = typeDescription;
		}

		public DynamicViewTypeDescription TypeDescription
		{
			get
			{
				return _typeDescription;
			}
		}

		/// <summary>
		/// Returns null when no descriptor is registered under the name, or when the registered one
		/// is not a TTypeDescriptor, because the conversion uses "as".
		/// </summary>
		private TTypeDescriptor GetInputPropertyDescriptor<TTypeDescriptor>(string propertyName)
			where TTypeDescriptor : InputPropertyDescriptor
		{
			TTypeDescriptor returnValue = default(TTypeDescriptor);

			Lanlavik.Data.PropertyDescription.InputPropertyDescriptorBase typeDescriptor;

			if (base.TryGetInputPropertyDescriptor(propertyName, out typeDescriptor))
			{
				returnValue = typeDescriptor as TTypeDescriptor;
			}

			return returnValue;
		}

		public DynamicEntityValueProperty GetDynamicEntityValueProperty(string propertyName)
		{
			return GetInputPropertyDescriptor<DynamicEntityValueProperty>(propertyName);
		}

		public DynamicEntityReferenceProperty GetDynamicEntityReferenceProperty(string propertyName)
		{
			return GetInputPropertyDescriptor<DynamicEntityReferenceProperty>(propertyName);
		}

		public DynamicEntityListProperty GetDynamicEntityListProperty(string propertyName)
		{
			return GetInputPropertyDescriptor<DynamicEntityListProperty>(propertyName);
		}

		public DynamicEntityListPrimitiveProperty<TPrimitive> GetDynamicEntityListPrimitiveProperty<TPrimitive>(string propertyName)
		{
			return GetInputPropertyDescriptor<DynamicEntityListPrimitiveProperty<TPrimitive>>(propertyName);
		}

		/// <summary>
		/// A duplicate name is ignored entirely, and the inherited _propertyInfoByName entry is
		/// filled only when no earlier registration has already claimed that name.
		/// </summary>
		internal void RegisterFastPropertyDescriptorOnWrapped(Lanlavik.ComponentModel.FastPropertyDescriptor descriptor)
		{
			if (!DynamicEntityProperties.ContainsKey(descriptor.Name))
			{
				DynamicEntityProperties.Add(descriptor.Name, descriptor);

				if (!_propertyInfoByName.ContainsKey(descriptor.Name))
				{
					_propertyInfoByName[descriptor.Name] = descriptor.PropertyInfo;
				}
			}
		}

		internal void RegisterFastPropertyDescriptorOnWrapper(Lanlavik.ComponentModel.FastPropertyDescriptor descriptor)
		{
			if (!DynamicViewProperties.ContainsKey(descriptor.Name))
			{
				DynamicViewProperties.Add(descriptor.Name, descriptor);

				if (!_propertyInfoByName.ContainsKey(descriptor.Name))
				{
					_propertyInfoByName[descriptor.Name] = descriptor.PropertyInfo;
				}
			}
		}

		/// <summary>
		/// Each read appends the entity-side descriptors and then the view-side ones to the list
		/// returned by the base getter.
		/// </summary>
		public override List<PropertyDescriptor> AllPropertyDescriptors
		{
			get
			{
				List<PropertyDescriptor> propertyDescriptors = base.AllPropertyDescriptors;

				foreach (var dynamicEntityProperty in DynamicEntityProperties.Values)
				{
					propertyDescriptors.Add(dynamicEntityProperty);
				}

				foreach (var dynamicViewProperty in DynamicViewProperties.Values)
				{
					propertyDescriptors.Add(dynamicViewProperty);
				}

				return propertyDescriptors;
			}
		}

		/// <summary>
		/// Returns false and leaves isBuildView false when the property name has not been recorded
		/// yet.
		/// </summary>
		internal bool TryIsBuildViewInCache(PropertyInfo propertyInfo, out bool isBuildView)
		{
			return _propertiesWithBuildView.TryGetValue(propertyInfo.Name, out isBuildView);
		}

		internal void ExtendedIsBuildViewInCache(PropertyInfo propertyInfo, bool isBuildView)
		{
			_propertiesWithBuildView.Add(propertyInfo.Name, isBuildView);
		}
	}

	internal static class DynamicViewMetaDataRepository
	{
		/// <summary>
		/// The supplied metaData is used only when this type description has no cached entry yet;
		/// on a cache hit it is ignored.
		/// </summary>
		public static DynamicViewMetaData GetFor(DynamicEntity entity, EditableAdapterMetaData metaData)
		{
			DynamicViewTypeDescription typeDescription = DynamicViewTypeDescription.GetTypeDescription(entity);

			return GetFor(typeDescription, metaData);
		}

		public static DynamicViewMetaData GetFor(DynamicViewTypeDescription typeDescription)
		{
			// Every dynamic view built through this overload shares the base metadata registered
			// for DynamicView over DynamicEntity.
			EditableAdapterMetaData metaData = EditableAdapterMetaDataRepository.GetFor(typeof(DynamicView), typeof(DynamicEntity));

			return GetFor(typeDescription, metaData);
		}

		private static DynamicViewMetaData GetFor(DynamicViewTypeDescription typeDescription, EditableAdapterMetaData metaData)
		{
			DynamicViewMetaData dynamicMetadata;

			if (!_alreadyCreated.TryGetValue(typeDescription, out dynamicMetadata))
			{
				dynamicMetadata = new DynamicViewMetaData(typeDescription, metaData);

				// Removes DynamicEntity's own Name property from the automatic PropertyChanged
				// collection before the dynamic properties are added.
				PropertyInfo nameProperty = dynamicMetadata.AllKnownPropertiesWithAutomaticRaisePropertyChangedEvent.FirstOrDefault(pi => pi.Name == "Name" && pi.DeclaringType == typeof(DynamicEntity));
				dynamicMetadata.AllKnownPropertiesWithAutomaticRaisePropertyChangedEvent.Remove(nameProperty);
				
				foreach (string propertyName in typeDescription.PropertiesName)
				{
					// The kind of column description decides the branch: a
					// CalculatedValueColumnDescription becomes a view-side property, and anything
					// else becomes an entity-side property.
					CalculatedValueColumnDescription calculatedValueColumnDescription = typeDescription.GetColumnDescription(propertyName) as CalculatedValueColumnDescription;
					Type propertyType = typeDescription.GetPropertyType(propertyName);
					IEnumerable<Attribute> propertyAttributes = typeDescription.GetPropertyAttributes(propertyName);
					PropertyInfo propertyInfo;

					if (calculatedValueColumnDescription == null)
					{
						DynamicEntityPropertyInfo entityPropertyInfo = new DynamicEntityPropertyInfo(propertyName, propertyType, propertyAttributes);
						propertyInfo = entityPropertyInfo;

						dynamicMetadata.WrappedProperties.Add(propertyName, entityPropertyInfo);
						IInputPropertyDescriptorValueInternal inputPropertyDescriptor = TryGetInputPropertiesDescriptor(entityPropertyInfo);
						// Both the cast and the use of Name depend on
						// TryGetInputPropertiesDescriptor returning a descriptor that implements
						// the internal interface; the descriptor's Name is the registration key.
						dynamicMetadata.RegisterInputPropertyDescriptor(inputPropertyDescriptor.Name, (Lanlavik.Data.PropertyDescription.InputPropertyDescriptorBase)inputPropertyDescriptor);

						Func<object, object> getter = inputPropertyDescriptor.GetValue;
						// A read-only property gets a null setter; reads go through the input
						// descriptor, not through the property info.
						Action<object, object> setter = entityPropertyInfo.CanWrite ? inputPropertyDescriptor.SetValue : null;
						dynamicMetadata.RegisterFastPropertyDescriptorOnWrapped(new Lanlavik.ComponentModel.FastPropertyDescriptor(entityPropertyInfo, Lanlavik.ComponentModel.MemberType.Value, getter, setter, false));
					}
					else
					{
						DynamicViewCalculatedValuePropertyInfo viewPropertyInfo = new DynamicViewCalculatedValuePropertyInfo(propertyName, propertyType, propertyAttributes);
						propertyInfo = viewPropertyInfo;

						dynamicMetadata.WrapperProperties.Add(propertyName, viewPropertyInfo);

						object[] dependOnAttributes = viewPropertyInfo.GetCustomAttributes(typeof(DependOnAttribute), true);

						// Each DependOn attribute lists this calculated property among all
						// dependents and among the dependents of the property it names, so a
						// change to that property can reach this one.
						foreach (object attr in dependOnAttributes)
						{
							dynamicMetadata.AllDependOn.Add(viewPropertyInfo);
							dynamicMetadata.AllPropertiesDependOn(((DependOnAttribute)attr).PropertyName).Add(viewPropertyInfo);
						}

						IInputPropertyDescriptorValueInternal inputPropertyDescriptor = TryGetInputPropertiesDescriptor(viewPropertyInfo);
						dynamicMetadata.RegisterInputPropertyDescriptor(inputPropertyDescriptor.Name, (Lanlavik.Data.PropertyDescription.InputPropertyDescriptorBase)inputPropertyDescriptor);

						// Calculated values are read through the property info, while writes, when
						// allowed, still go through the input descriptor.
						Func<object, object> getter = viewPropertyInfo.GetValue;
						Action<object, object> setter = viewPropertyInfo.CanWrite ? inputPropertyDescriptor.SetValue : null;
						dynamicMetadata.RegisterFastPropertyDescriptorOnWrapper(new Lanlavik.ComponentModel.FastPropertyDescriptor(viewPropertyInfo, Lanlavik.ComponentModel.MemberType.Value, getter, setter, false));
					}

					// Both kinds of property are registered for notifications with the same flags.
					dynamicMetadata.RegisterPropertyForNotifications(propertyInfo, true, true);
				}

				// The entry is cached only after every property has been processed, so an
				// exception partway through the loop leaves nothing cached for this description.
				_alreadyCreated.Add(typeDescription, dynamicMetadata);
			}

			return dynamicMetadata;
		}

		/// <summary>
		/// Chooses the descriptor type as follows: a calculated property info becomes
		/// DynamicViewCalculatedValueProperty; any other info must be a DynamicEntityPropertyInfo,
		/// or the cast throws. That info becomes a list, reference or value descriptor, depending
		/// on its property type.
		/// </summary>
		private static IInputPropertyDescriptorValueInternal TryGetInputPropertiesDescriptor(PropertyInfo propertyInfo)
		{
			InputPropertyDescriptor inputPropertyDescriptor;
			DynamicViewCalculatedValuePropertyInfo dynamicViewCalculatedValuePropertyInfo = propertyInfo as DynamicViewCalculatedValuePropertyInfo;

			if (dynamicViewCalculatedValuePropertyInfo != null)
			{
				inputPropertyDescriptor = new DynamicViewCalculatedValueProperty(dynamicViewCalculatedValuePropertyInfo);
			}
			else
			{
				DynamicEntityPropertyInfo dynamicEntityPropertyInfo = (DynamicEntityPropertyInfo) propertyInfo;
				Type returnType = propertyInfo.PropertyType;
				if (returnType.GetInterface("IList") != null)
				{
					// This branch requires the list type to have a generic argument; its first
					// argument decides between an entity list and a primitive list.
					Type genericType = returnType.GetGenericArguments()[0];

					if (genericType == typeof(DynamicEntity))
					{
						inputPropertyDescriptor = new DynamicEntityListProperty(dynamicEntityPropertyInfo);
					}
					else
					{
						// Builds the closed generic type by reflection; for example, an IList<int>
						// property yields DynamicEntityListPrimitiveProperty<int>, constructed
						// with the property info.
						inputPropertyDescriptor = (InputPropertyDescriptor)Activator.CreateInstance(typeof(DynamicEntityListPrimitiveProperty<>).MakeGenericType(genericType), dynamicEntityPropertyInfo);
					}
				}
				else if (returnType == typeof(DynamicEntity))
				{
					inputPropertyDescriptor = new DynamicEntityReferenceProperty(dynamicEntityPropertyInfo);
				}
				else
				{
					inputPropertyDescriptor = new DynamicEntityValueProperty(dynamicEntityPropertyInfo);
				}
			}

			// Callers use the result without a null check, so every descriptor type created above
			// must implement IInputPropertyDescriptorValueInternal.
			return inputPropertyDescriptor as IInputPropertyDescriptorValueInternal;
		}

		/// <summary>
		/// Static and shared by all callers; no code here removes entries, and lookups use the
		/// equality that DynamicViewTypeDescription defines.
		/// </summary>
		private static readonly Dictionary<DynamicViewTypeDescription, DynamicViewMetaData> _alreadyCreated = new Dictionary<DynamicViewTypeDescription, DynamicViewMetaData>();
	}
}
