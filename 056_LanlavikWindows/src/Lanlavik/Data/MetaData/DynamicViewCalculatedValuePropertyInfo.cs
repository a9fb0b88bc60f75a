/*
 * Presents a read-only calculated property of a DynamicView as reflection metadata, so code that
 * works with PropertyInfo can see it. Reading the value looks up the input property descriptor
 * registered under the same name in the view's dynamic metadata and asks it to calculate the
 * result for that view. Custom attributes come from the list given to the constructor and are
 * filtered by type on request. Writing is rejected, and several other reflection members throw
 * NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Lanlavik.Data.Base;

namespace Lanlavik.Data.MetaData
{
    internal class DynamicViewCalculatedValuePropertyInfo : PropertyInfo
    {
        private readonly string _propertyName;
        private readonly Type _propertyType;
        /// <summary>
        /// May be null; in that case GetCustomAttributes returns null rather than an empty array.
        /// </summary>
        private readonly IEnumerable<Attribute> _customAttributes;

        public DynamicViewCalculatedValuePropertyInfo( string propertyName, Type propertyType, IEnumerable<Attribute> attributes )
        {
            this._propertyName = propertyName;
            this._propertyType = propertyType;
            this._customAttributes = attributes;
        }

        public override string Name
        {
            get
            {
                return this._propertyName;
            }
        }

        public override Type PropertyType
        {
            get
            {
                return _propertyType;
            }
        }

        public override bool CanRead
        {
            get
            {
                return true;
            }
        }

        public override bool CanWrite
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Both DeclaringType and ReflectedType report DynamicEntity, whatever object is later
        /// passed to GetValue.
        /// </summary>
        public override Type DeclaringType
        {
            get
            {
                return typeof( DynamicEntity );
            }
        }

        public override Type ReflectedType
        {
            get
            {
                return typeof( DynamicEntity );
            }
        }

        /// <summary>
        /// obj is cast to DynamicView, so any other type throws InvalidCastException. The binding
        /// flags, binder, index and culture arguments are ignored.
        /// </summary>
        public override object GetValue( object obj, BindingFlags invokeAttr, Binder binder, object[] index, System.Globalization.CultureInfo culture )
        {
            Windows.Data.DynamicView view = (Windows.Data.DynamicView)obj;
            Data.PropertyDescription.InputPropertyDescriptorBase desc;
            view.DynamicMetaData.TryGetInputPropertyDescriptor( Name, out desc );
            // The descriptor registered under Name is cast to the calculated-value interface, and
            // its OnCalculateValue runs with the view, so the value is recomputed on every read
            // rather than stored here.
            Windows.Data.PropertyDescription.ICalculatedValuePropertyDescriptor calculatedValueDesc = (Windows.Data.PropertyDescription.ICalculatedValuePropertyDescriptor)desc;
            object result = calculatedValueDesc.OnCalculateValue( view );
            return result;
        }

        public override object[] GetCustomAttributes( Type attributeType, bool inherit )
        {
            if( this._customAttributes == null )
            {
                return null;
            }
            else
            {
                // Keeps attributes whose runtime type is attributeType or derives from it; for
                // example, asking for typeof(Attribute) returns all of them. The inherit flag is
                // ignored.
                Attribute[] attributes = this._customAttributes.Where( item => attributeType.IsAssignableFrom(item.GetType()) ).ToArray();
                return attributes;
            }
        }

        public override object[] GetCustomAttributes( bool inherit )
        {
            // typeof(object) is assignable from every type, so this returns every stored
            // attribute.
            return GetCustomAttributes( typeof( object ), inherit );
        }

        public override bool IsDefined( Type attributeType, bool inherit )
        {
            // Reports false for any attribute type, regardless of the stored attribute list.
            return false;   
        }

        public override PropertyAttributes Attributes
        {
            get { throw new NotImplementedException(); }
        }

        public override MethodInfo[] GetAccessors( bool nonPublic )
        {
            throw new NotImplementedException();
        }

        public override MethodInfo GetGetMethod( bool nonPublic )
        {
            throw new NotImplementedException();
        }

        public override ParameterInfo[] GetIndexParameters()
        {
            throw new NotImplementedException();
        }

        public override MethodInfo GetSetMethod( bool nonPublic )
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Consistent with CanWrite returning false: a calculated value cannot be assigned.
        /// </summary>
        public override void SetValue( object obj, object value, BindingFlags invokeAttr, Binder binder, object[] index, System.Globalization.CultureInfo culture )
        {
            throw new NotSupportedException();
        }
    }
}
