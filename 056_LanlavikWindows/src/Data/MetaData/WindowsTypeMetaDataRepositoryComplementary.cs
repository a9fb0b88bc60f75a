/*
 * Extends the base type-metadata lookups for views and primitive lists. Property lookup falls back
 * to the entity type argument of EntityViewBase<T> when the base finds nothing. The property type
 * of an IList<T> with a primitive-like T is reported as SimpleListPrimitive<T>, provided the
 * declaring type has a public static generic field of type EntityListPrimitiveProperty<,,> named
 * after the property plus "Property". For example, an IList<string> property Tags with such a
 * TagsProperty field reports SimpleListPrimitive<string>.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.MetaData;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Windows.Data.MetaData
{
	internal class WindowsTypeMetaDataRepositoryComplementary : TypeMetaDataRepositoryComplementary
	{
		internal override PropertyInfo GetPropertyInfo(Type ownerType, string propertyName)
		{
			PropertyInfo propertyInfo = base.GetPropertyInfo(ownerType, propertyName);

			// The fallback runs only when the base lookup failed and the owner is a constructed
			// generic type.
			if (propertyInfo == null && ownerType.IsGenericType)
			{
				Type genericTypeDefinition = ownerType.GetGenericTypeDefinition();

				if (genericTypeDefinition == typeof (EntityViewBase<>))
				{
					ownerType = ownerType.GetGenericArguments()[0];

					if (ownerType != null)
					{
						propertyInfo = ownerType.GetProperty(propertyName);
					}
				}
			}

			return propertyInfo;
		}

		public override Type GetPropertyType(PropertyInfo propertyInfo)
		{
			if (propertyInfo != null && propertyInfo.PropertyType.IsGenericType)
			{
				Type propertyTypeGenericTypeDefinition = propertyInfo.PropertyType.GetGenericTypeDefinition();

				if (propertyTypeGenericTypeDefinition == typeof (IList<>))
				{
					propertyTypeGenericTypeDefinition = propertyInfo.PropertyType.GetGenericArguments()[0];
					// Counts as primitive-like: primitives, enums, string, Guid, DateTime and any
					// Nullable<>.
					if (propertyTypeGenericTypeDefinition.IsPrimitive
						|| propertyTypeGenericTypeDefinition.IsEnum
						|| propertyTypeGenericTypeDefinition == typeof (string)
						|| propertyTypeGenericTypeDefinition == typeof (Guid)
						|| propertyTypeGenericTypeDefinition == typeof (DateTime)
						|| (propertyTypeGenericTypeDefinition.IsGenericType && propertyTypeGenericTypeDefinition.GetGenericTypeDefinition() == typeof (Nullable<>)))
					{
						FieldInfo propertyDescriptorFieldInfo = propertyInfo.DeclaringType.GetField(propertyInfo.Name + "Property", BindingFlags.Public | BindingFlags.Static);
						if (propertyDescriptorFieldInfo != null && propertyDescriptorFieldInfo.FieldType.IsGenericType)
						{
							Type propertyDescriptorFieldType = propertyDescriptorFieldInfo.FieldType.GetGenericTypeDefinition();
							if (propertyDescriptorFieldType == typeof (EntityListPrimitiveProperty<,,>))
							{
								propertyDescriptorFieldType = typeof (SimpleListPrimitive<>);
								propertyDescriptorFieldType = propertyDescriptorFieldType.MakeGenericType(propertyTypeGenericTypeDefinition);
								return propertyDescriptorFieldType;
							}
						}

					}
				}
			}

			// Every case that does not match, including a null propertyInfo, is handled by the
			// base implementation.
			return base.GetPropertyType(propertyInfo);
		}
	}
}
