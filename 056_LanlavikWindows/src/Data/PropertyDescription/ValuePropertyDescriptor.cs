/*
 * Holds the input settings of an editable value property, such as nullability, length, casing,
 * character filter, formatting, step and bounds, which this class only stores. The constructors
 * decide nullability from the property type, and for Nullable types also from the entity property
 * of the same name. ClearViolations removes this property's violations from a view and notifies
 * it, and InitializeAsBusinessCode presets filtering and casing for business codes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Markup;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data.Internal;
using System.Reflection;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    public abstract class ValuePropertyDescriptor<TEntity, TEntityView, TPropertyValue> : UpdatablePropertyDescriptor<TEntity, TEntityView, TPropertyValue>, IValuePropertyDescriptor
       where TEntity : class
       where TEntityView : ViewBase<TEntity>
    {


        public ValuePropertyDescriptor(string name)
            : base(name)
        {
            // Reference and interface types accept null, while a non-Nullable value type such as
            // int keeps IsNullable false.
            if (this.PropertyType.IsClass || this.PropertyType.IsInterface)
                IsNullable = true;
            else if (this.PropertyType.IsGenericType && this.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                // On Nullable Property, verify that the business property need a nullable too
                PropertyInfo pi = typeof(TEntity).GetProperty(name);
                // For int? the entity property decides: an entity property of type int?, or no
                // entity property of that name, gives true, while a plain int keeps it false.
                if (pi == null || (pi.PropertyType.IsGenericType && pi.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>)))
                {
                    IsNullable = true;
                }
            }
        }

        /// <summary>
        /// Initializes a descriptor that has no name and is registered nowhere. With no entity
        /// property to compare with, reference, interface and Nullable types accept null.
        /// </summary>
        protected ValuePropertyDescriptor()
        {
            if (this.PropertyType.IsClass || this.PropertyType.IsInterface
                || (this.PropertyType.IsGenericType && this.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>)))
                IsNullable = true;
        }

		private bool _isNullable;
		public bool IsNullable
		{
			get { return _isNullable; }
			set { _isNullable = value; }
		}

		/// <summary>
		/// Starts at the shared default step rather than at zero.
		/// </summary>
		private double _incrementStep = ExtendedConst.DefaultIncrementStep;
		public double IncrementStep
		{
			get { return _incrementStep; }
			set { _incrementStep = value; }
		}

		public int MaxLength
		{ get; set; }

		public CharacterCasing CharacterCasing
		{ get; set; }

		/// <summary>
		/// Text settings start as empty strings, not null.
		/// </summary>
		private string _formatText = string.Empty;
		public string FormatText
		{
			get { return _formatText; }
			set { _formatText = value; }
		}

		public IFormatProvider FormatProvider
        { get; set; }

		private string _inputFormatText = string.Empty;
		public string InputFormatText
		{
			get { return _inputFormatText; }
			set { _inputFormatText = value; }
		}
        public bool FixedDecimal
        { get; set; }

		public bool FixedInteger
		{ get; set; }

        private string _filterChar = string.Empty;
		public string FilterChar
		{
			get { return _filterChar; }
			set { _filterChar = value; }
		}

		public FilterCharMode FilterCharMode
		{ get; set; }

		/// <summary>
		/// The bounds are untyped objects and are not checked here against the property type.
		/// </summary>
		private object _minValue;
		public object MinValue
		{
			get { return _minValue; }
			set { _minValue = value; }
		}
		public object MaxValue
		{ get; set; }

		public bool PasteOnlyNumericCharacters
		{ get; set; }


        public void ClearViolations(TEntityView view)
        {
            if (view == null)
            {
                throw new ArgumentNullException("view");
            }

            // When no violations are stored under this name, nothing happens: nothing is cleared
            // and no notification is sent.
            if (view.PropertiesViolations.Contains(Name))
            {
                var violations = view.PropertiesViolations[Name];
                // The collection is emptied and then taken out of the view, so anyone still
                // holding it sees it empty.
                violations.Clear();
                view.PropertiesViolations.Remove(violations);

                // Listeners are told that the property changed before technical violations are
                // cleaned up.
                this.RaiseProperty(view);

                ValidationManager.CleanTechnicalViolationIfNecesssary(view);
            }
        }
        public void InitializeAsBusinessCode()
        {
            // Uses the shared list of forbidden characters.
            InitializeAsBusinessCode(BusinessHelper.BusinessCodeForbiddenChars);
        }
        public void InitializeAsBusinessCode(string forbiddenChars)
        {
            // Listed characters are rejected and input is uppercased.
            this.FilterCharMode = FilterCharMode.Unauthorized;
            this.FilterChar = forbiddenChars;
            this.CharacterCasing = CharacterCasing.Upper;
        }
    }
}
