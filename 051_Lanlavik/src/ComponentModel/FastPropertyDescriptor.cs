/*
 * Exposes a property to System.ComponentModel consumers, reading and writing it through stored
 * delegates rather than reflective invocation. One constructor takes those delegates from an
 * IFastPropertyAccessor and keeps the accessor; the other receives them directly and leaves
 * Accessor null. Name, attributes, component type and property type all come from the
 * PropertyInfo, while GetValue and SetValue go only through the delegates.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Lanlavik.Reflection;

namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Décrit une propriété d'un composant, lue et écrite par un accès rapide
    /// (<see cref="IFastPropertyAccessor"/>) ou par des délégués fournis.
    /// </summary>
    public class FastPropertyDescriptor : PropertyDescriptor, IMemberDescriptor
    {
        private readonly PropertyInfo _propertyInfo;
        /// <summary>
        /// Null when the descriptor was built from explicit delegates.
        /// </summary>
        private readonly IFastPropertyAccessor _accessor;
        private readonly Func<object, object> _getter;
        private readonly Action<object, object> _setter;
        private readonly MemberType _memberType;
        /// <summary>
        /// Not readonly because IsCloneableOrRestaurable has an internal setter that can change it
        /// after construction.
        /// </summary>
        private bool _isCloneableOrRestaurable;

        /// <summary>
        /// Décrit la propriété de <paramref name="accessor"/>.
        /// </summary>
        public FastPropertyDescriptor(IFastPropertyAccessor accessor, MemberType memberType, bool isCloneableOrRestaurable)
            : base(accessor.PropertyInfo.Name, Attribute.GetCustomAttributes(accessor.PropertyInfo, typeof(Attribute), true))
        {
            _accessor = accessor;
            _propertyInfo = accessor.PropertyInfo;
            // Bound to the accessor's methods, so GetValue and SetValue work the same whichever
            // constructor was used.
            _getter = accessor.GetValue;
            _setter = accessor.SetValue;
            _memberType = memberType;
            _isCloneableOrRestaurable = isCloneableOrRestaurable;
        }

        /// <summary>
        /// Décrit la propriété <paramref name="propertyInfo"/>, lue par <paramref name="getter"/> et
        /// écrite par <paramref name="setter"/> (null pour une propriété en lecture seule).
        /// </summary>
        public FastPropertyDescriptor(PropertyInfo propertyInfo, MemberType memberType, Func<object, object> getter, Action<object, object> setter, bool isCloneableOrRestaurable)
            : base(propertyInfo.Name, Attribute.GetCustomAttributes(propertyInfo, typeof(Attribute), true))
        {
            _propertyInfo = propertyInfo;
            _getter = getter;
            _setter = setter;
            _memberType = memberType;
            _isCloneableOrRestaurable = isCloneableOrRestaurable;
        }

        /// <summary>
        /// Propriété décrite.
        /// </summary>
        public PropertyInfo PropertyInfo
        {
            get { return _propertyInfo; }
        }

        /// <summary>
        /// Accès rapide à la propriété (null pour une propriété décrite par des délégués).
        /// </summary>
        public IFastPropertyAccessor Accessor
        {
            get { return _accessor; }
        }

        public MemberType MemberType
        {
            get { return _memberType; }
        }

        public override Type ComponentType
        {
            // The declaring type, which may be a base class of the component actually passed to
            // GetValue.
            get { return _propertyInfo.DeclaringType; }
        }

        public override Type PropertyType
        {
            get { return _propertyInfo.PropertyType; }
        }

        public override bool IsReadOnly
        {
            // True if either the setter delegate is missing or the property has no set accessor.
            get { return _setter == null || !_propertyInfo.CanWrite; }
        }

        public string TypeFullName
        {
            get { return _propertyInfo.PropertyType.FullName; }
        }

        public bool IsCloneableOrRestaurable
        {
            get { return _isCloneableOrRestaurable; }
            internal set { _isCloneableOrRestaurable = value; }
        }

        public object[] GetCustomAttributes(Type attributeType, bool inherit)
        {
            return _propertyInfo.GetCustomAttributes(attributeType, inherit);
        }

        public override object GetValue(object component)
        {
            return _getter(component);
        }

        public override void SetValue(object component, object value)
        {
            // Only the setter delegate is checked here; after the write, OnValueChanged notifies
            // handlers registered through AddValueChanged.
            if (_setter == null) throw new InvalidOperationException(String.Format("La propriété {0} est en lecture seule.", Name));
            _setter(component, value);
            OnValueChanged(component, EventArgs.Empty);
        }

        public override bool CanResetValue(object component)
        {
            // Reset is not supported, so ResetValue below does nothing.
            return false;
        }

        public override void ResetValue(object component)
        {
        }

        public override bool ShouldSerializeValue(object component)
        {
            // Every writable property counts as worth serializing, whatever its current value.
            return !IsReadOnly;
        }
    }
}
