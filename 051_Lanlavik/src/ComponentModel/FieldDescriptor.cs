using System;
using System.Reflection;

namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Describes a component's field.
    /// </summary>
    class FieldDescriptor : IMemberDescriptor
    {
        private readonly MemberType _memberType;
        private readonly Type _declaringType;
        private readonly String _name;
        private readonly String _displayName;
        private readonly String _typeFullName;

        #region Variables
        private Boolean _isCloneableOrRestaurable;
        private FieldInfo _fieldInfo;
        #endregion "Variables"

        /// <summary>
        /// Creates and initializes a new instance of the <b>Lanlavik.ComponentModel.FieldDescriptor</b> class.
        /// </summary>
        /// <param name="fi">The field information.</param>
        /// <param name="mType">The member type.</param>
        /// <param name="isCloneableOrRestaurable">if set to <c>true</c> [is cloneable or restaurable].</param>
        public FieldDescriptor(FieldInfo fi, MemberType mType, Boolean isCloneableOrRestaurable)
        {
            _fieldInfo = fi;
            _memberType = mType;
            // DeclaringType is captured once, so ComponentType reports the class that declares the
            // field, which may be a base class of the inspected component.
            _declaringType = fi.DeclaringType;
            _name = fi.Name;
            // The display name is always the raw field name; nothing in this type changes it.
            _displayName = fi.Name;
            // FullName can be null for some types, such as generic parameters, so TypeFullName may
            // be null.
            _typeFullName = fi.FieldType.FullName;
            _isCloneableOrRestaurable = isCloneableOrRestaurable;
        }

        /// <summary>
        /// Gets the type of the field.
        /// </summary>
        /// <value>The type of the field.</value>
        public MemberType MemberType
        {
            get
            {
                return _memberType;
            }
        }

        /// <summary>
        /// Gets the type of the component.
        /// </summary>
        /// <value>The type of the component.</value>
        public Type ComponentType
        {
            get
            {
                return _declaringType;
            }
        }

        /// <summary>
        /// Gets the name of the field.
        /// </summary>
        /// <value>The name.</value>
        public String Name
        {
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// Gets the display name.
        /// </summary>
        /// <value>The display name.</value>
        public String DisplayName
        {
            get
            {
                return _displayName;
            }
        }

        /// <summary>
        /// Retrieves the type of the field.
        /// </summary>
        /// <value>The field's return type.</value>
        public String TypeFullName
        {
            get
            {
                return _typeFullName;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is cloneable or restaurable.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is cloneable or restaurable; otherwise, <c>false</c>.
        /// </value>
        public Boolean IsCloneableOrRestaurable
        {
            get
            {
                return _isCloneableOrRestaurable;
            }
            // Only code in this assembly can change the flag after construction; every other
            // member stays fixed.
            internal set
            {
                _isCloneableOrRestaurable = value;
            }
        }

        /// <summary>
        /// Gets the custom attributes.
        /// </summary>
        /// <param name="attributeType">Type of the attribute.</param>
        /// <param name="inherit">if set to <c>true</c> [inherit].</param>
        /// <returns>The custom attributes of the field.</returns>
        public Object[] GetCustomAttributes(Type attributeType, Boolean inherit)
        {
            // Reads the attributes straight from the wrapped field, with nothing cached between
            // calls.
            return _fieldInfo.GetCustomAttributes(attributeType, inherit);
        }

        /// <summary>
        /// Gets the value of a field.
        /// </summary>
        /// <param name="source">Object instance.</param>
        /// <returns>The value of the field.</returns>
        public Object GetValue(Object source)
        {
            // For an instance field, source must be an instance of the declaring type or a
            // subclass, or reflection throws; for a static field, source is ignored.
            return _fieldInfo.GetValue(source);
        }

        /// <summary>
        /// Sets the value of a field.
        /// </summary>
        /// <param name="destination">Instance of the object containing the field to set.</param>
        /// <param name="value">Value of the field to set.</param>
        public void SetValue(Object destination, Object value)
        {
            // Reflection converts or rejects value by the field's type, so a mismatched value
            // throws instead of being stored.
            _fieldInfo.SetValue(destination, value);
        }
    }
}
