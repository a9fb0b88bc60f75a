/*
 * Presents one named entry of a DynamicEntity's Values dictionary as a property, so code that
 * works through PropertyInfo can read and write it. GetValue looks the name up and returns null
 * when the entry is absent. SetValue adds the entry or replaces it. There are no getter or setter
 * MethodInfo objects, so callers must go through GetValue and SetValue. The attributes passed to
 * the constructor stand in for custom attributes, and the inherit flag is ignored.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Lanlavik.Data.MetaData
{
    /// <summary>
    /// Propriété d'une entité dynamique vue par la réflexion : sa valeur est lue et écrite dans les valeurs
    /// de l'entité.
    /// </summary>
    public class DynamicEntityPropertyInfo : PropertyInfo
    {
        private readonly string _propertyName;
        private readonly Type _propertyType;
        private readonly IEnumerable<Attribute> _customAttributes;

        public DynamicEntityPropertyInfo(string propertyName, Type propertyType, IEnumerable<Attribute> attributes)
        {
            _propertyName = propertyName;
            _propertyType = propertyType;
            // A null attribute list becomes an empty sequence, so GetCustomAttributes and
            // IsDefined need no null check.
            _customAttributes = attributes ?? Enumerable.Empty<Attribute>();
        }

        public override string Name
        {
            get { return _propertyName; }
        }

        public override Type PropertyType
        {
            get { return _propertyType; }
        }

        public override bool CanRead
        {
            get { return true; }
        }

        public override bool CanWrite
        {
            get { return true; }
        }

        public override Type DeclaringType
        {
            get { return typeof(DynamicEntity); }
        }

        public override Type ReflectedType
        {
            get { return typeof(DynamicEntity); }
        }

        public override PropertyAttributes Attributes
        {
            get { return PropertyAttributes.None; }
        }

        public override object GetValue(object obj, BindingFlags invokeAttr, Binder binder, object[] index, CultureInfo culture)
        {
            object value;
            // The cast requires obj to be a DynamicEntity. A missing entry yields null even when
            // PropertyType is a value type: an int property never set reads as null, not 0. The
            // binder, index and culture arguments are ignored.
            return ((DynamicEntity)obj).Values.TryGetValue(_propertyName, out value) ? value : null;
        }

        /// <summary>
        /// The indexer adds or overwrites the entry, so the first write is what creates it.
        /// </summary>
        public override void SetValue(object obj, object value, BindingFlags invokeAttr, Binder binder, object[] index, CultureInfo culture)
        {
            ((DynamicEntity)obj).Values[_propertyName] = value;
        }

        public override MethodInfo[] GetAccessors(bool nonPublic)
        {
            // No MethodInfo backs this property, so any code that looks for accessors finds none.
            return new MethodInfo[0];
        }

        public override MethodInfo GetGetMethod(bool nonPublic)
        {
            return null;
        }

        public override MethodInfo GetSetMethod(bool nonPublic)
        {
            return null;
        }

        public override ParameterInfo[] GetIndexParameters()
        {
            return new ParameterInfo[0];
        }

        public override object[] GetCustomAttributes(bool inherit)
        {
            return _customAttributes.Cast<object>().ToArray();
        }

        public override object[] GetCustomAttributes(Type attributeType, bool inherit)
        {
            // IsInstanceOfType makes a base attribute type match derived attributes too, for
            // example asking for Attribute returns every stored attribute.
            return _customAttributes.Where(attributeType.IsInstanceOfType).Cast<object>().ToArray();
        }

        public override bool IsDefined(Type attributeType, bool inherit)
        {
            return _customAttributes.Any(attributeType.IsInstanceOfType);
        }
    }
}
