/*
 * Exposes an existing property as a read-only string property. GetValue reads the wrapped property
 * and passes its value to the formatting handler, whose AsText becomes the result. FormatEventArgs
 * carries the raw value in and the text out, and one instance is reused for every call.
 */
#region Usings

using System;
using System.ComponentModel;

#endregion

namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Fournit les données a formater 
    /// </summary>
	public class FormatEventArgs : EventArgs
	{
		/// <summary>
		/// Internal so that only the formatter sets the value, just before raising the handler.
		/// </summary>
		internal Object _value;
        private string _asText = null;

        public FormatEventArgs()
        {
        }

		public Object Value
		{
			get { return _value; }
		}

        public string AsText
        {
            get { return _asText; }
            set { _asText = value; }
        }
    }


	public class PropertyDescriptorFormater : PropertyDescriptor
	{
		#region Fields

		private PropertyDescriptor _associatedProperty;
		private readonly EventHandler<FormatEventArgs> _formaterEvent;
		private FormatEventArgs _formaterArgs; 

		#endregion

		#region Constructor

		public PropertyDescriptorFormater(PropertyDescriptor associatedProperty, String name, EventHandler<FormatEventArgs> formaterEvent)
			: base(name, null)
		{
			_associatedProperty = associatedProperty;
			// Only this handler is ever raised, and OnFormat calls it directly, so it must not be
			// null.
			_formaterEvent += formaterEvent;
			_formaterArgs = new FormatEventArgs(); 
		} 

		#endregion

		public override bool IsReadOnly
		{
			get { return true; }
		}

		public override bool CanResetValue(Object component)
		{
			return _associatedProperty.CanResetValue(component);
		}

		public override Type ComponentType
		{
			get { return _associatedProperty.ComponentType; }
		}

        private string OnFormat(Object value)
        {
            // The shared args are overwritten on each call; if the handler leaves AsText unset,
            // the text from the previous call is returned.
            _formaterArgs._value = value;
            _formaterEvent(this, _formaterArgs);
            return _formaterArgs.AsText;
        }

		public override object GetValue(object component)
		{
            return OnFormat(_associatedProperty.GetValue(component));
		}
 
		public override void SetValue(object component, object value)
		{
			// The descriptor is read-only, so writes are refused.
			throw new NotSupportedException("PropertyDescriptorFormater.SetValue");
		}

		public override void ResetValue(object component)
		{
			_associatedProperty.ResetValue(component);
		}

		public override Type PropertyType
		{
			get { return typeof(String); }
		}

		public override bool ShouldSerializeValue(object component)
		{
			return _associatedProperty.ShouldSerializeValue(component);
		}
	}
}
