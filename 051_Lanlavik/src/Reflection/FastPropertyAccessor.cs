/*
 * Wraps a PropertyInfo with compiled getter and setter delegates that work on object, plus the
 * name of the field found to hold the property's value. The constructor builds a delegate only
 * when the matching accessor exists and the property has no index parameters. Non-public accessors
 * are included through the true flag. GetValue and SetValue throw InvalidOperationException when
 * their delegate was not built. PropertyAccessorHelper shares one instance per PropertyInfo.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Lanlavik.Reflection
{
    /// <summary>
    /// Accès à une propriété par des délégués compilés à partir d'arbres d'expression.
    /// </summary>
    internal class FastPropertyAccessor : IFastPropertyAccessor
    {
        private readonly PropertyInfo _propertyInfo;
        private readonly Func<object, object> _getter;
        private readonly Action<object, object> _setter;
        private readonly string _associatedFieldName;

        public FastPropertyAccessor(PropertyInfo propertyInfo)
        {
            if (propertyInfo == null) throw new ArgumentNullException("propertyInfo");
            _propertyInfo = propertyInfo;

            ParameterExpression instance = Expression.Parameter(typeof(object), "instance");
            MethodInfo getMethod = propertyInfo.GetGetMethod(true);
            // Indexers are skipped because Expression.Property is given no index arguments, so
            // they get no getter or setter.
            if (getMethod != null && propertyInfo.GetIndexParameters().Length == 0)
            {
                // A static getter needs no instance, so the owner is null and the instance passed
                // to GetValue is ignored.
                Expression owner = getMethod.IsStatic ? null : Expression.Convert(instance, propertyInfo.DeclaringType);
                _getter = Expression.Lambda<Func<object, object>>(
                    Expression.Convert(Expression.Property(owner, propertyInfo), typeof(object)), instance).Compile();
            }

            MethodInfo setMethod = propertyInfo.GetSetMethod(true);
            if (setMethod != null && propertyInfo.GetIndexParameters().Length == 0)
            {
                ParameterExpression value = Expression.Parameter(typeof(object), "value");
                Expression owner = setMethod.IsStatic ? null : Expression.Convert(instance, propertyInfo.DeclaringType);
                // The value is converted to PropertyType inside the delegate, so a value of the
                // wrong type fails when SetValue runs. A null given to a value-type property also
                // fails at that point.
                _setter = Expression.Lambda<Action<object, object>>(
                    Expression.Assign(Expression.Property(owner, propertyInfo), Expression.Convert(value, propertyInfo.PropertyType)),
                    instance, value).Compile();
            }

            // The backing field is looked up once here and then only read through
            // AssociatedFieldName.
            _associatedFieldName = FindAssociatedFieldName(propertyInfo);
        }

        public PropertyInfo PropertyInfo
        {
            get { return _propertyInfo; }
        }

        public string AssociatedFieldName
        {
            get { return _associatedFieldName; }
        }

        public object GetValue(object source)
        {
            if (_getter == null) throw new InvalidOperationException(String.Format("La propriété {0} ne se lit pas.", _propertyInfo.Name));
            return _getter(source);
        }

        public void SetValue(object destination, object value)
        {
            if (_setter == null) throw new InvalidOperationException(String.Format("La propriété {0} ne s'écrit pas.", _propertyInfo.Name));
            _setter(destination, value);
        }

        /// <summary>
        /// Champ de stockage de la propriété : celui que génère le compilateur pour une propriété
        /// automatique, ou le champ « _nom » du même type.
        /// </summary>
        private static string FindAssociatedFieldName(PropertyInfo propertyInfo)
        {
            // DeclaredOnly limits the search to fields of the declaring type itself, not its base
            // types. Static is included so that static properties can match too.
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            Type declaringType = propertyInfo.DeclaringType;
            string name = propertyInfo.Name;
            // The candidates are tried in order. For a property named "Count", the first is
            // "<Count>k__BackingField" and the second is "_count".
            string[] candidates =
            {
                "<" + name + ">k__BackingField",
                "_" + Char.ToLowerInvariant(name[0]) + name.Substring(1)
            };
            foreach (string candidate in candidates)
            {
                FieldInfo field = declaringType.GetField(candidate, flags);
                // The field type must equal the property type exactly, so a long "_count" behind
                // an int Count is not taken.
                if (field != null && field.FieldType == propertyInfo.PropertyType)
                {
                    return field.Name;
                }
            }
            // A property with neither field, such as one computed from other members, reports no
            // associated field.
            return null;
        }
    }
}
