/*
 * Supplies TextBox formatting and input defaults from the descriptor of the property the text box
 * is bound to. SetDefaultProperties installs a binding expression and runs a coerce pass either
 * now or through the dispatcher. During that pass, CoerceProperty replaces a property's value only
 * if the binding has resolved and the inherited rules allow it. AfterCoerces then marks the target
 * as informed when any property went through the descriptor path.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Controls.Internal
{
  /// <summary>
  /// Manages <see cref="TextBox"/> elements.
  /// </summary>
  internal class InternalTextBoxValuesConfiguratorHelper : InternalElementValuesConfiguratorHelper
  {
    /// <summary>
    /// Creates a new <see cref="InternalTextBoxValuesConfiguratorHelper"/>.
    /// </summary>
    internal InternalTextBoxValuesConfiguratorHelper(DependencyObject targetTextBox)
      : base(targetTextBox)
    {
    }

    #region methods

    /// <summary>
    /// Triggers a default managed values configuration.
    /// </summary>
    internal void SetDefaultProperties(BindingExpression bindingExpression, bool hasDelayedAssignment)
    {
      // Drops the cached descriptor and binding expression, so the descriptor is resolved again
      // lazily from the new expression.
      ClearContext();
      BindingExpression = bindingExpression;
      // A delayed run goes through the dispatcher at Loaded priority and replaces any pending run;
      // otherwise the pass runs synchronously before returning.
      if (hasDelayedAssignment)
      {
        CoercePropertiesAsync();
      }
      else
      {
        CoerceProperties();
      }
    }

    protected internal override bool ShouldPropertyApplyPropertyDescriptorValue(DependencyProperty property)
    {
      // A binding whose source or source property name has not resolved yet cannot yield a
      // descriptor, so no default is applied. The base checks run only after this passes.
      bool result = BindingExpression != null && BindingExpression.ResolvedSource != null && BindingExpression.ResolvedSourcePropertyName != null;
      if (result)
      {
        result = base.ShouldPropertyApplyPropertyDescriptorValue(property);
      }
      return result;
    }

    protected override void AfterCoerces()
    {
      // Checked before base.AfterCoerces clears the in-coerce state. The flag is never reset, so
      // once set it marks the target as informed on every later pass.
      if (_propertyDescriptorValueIsApplied)
      {
        IInternalElementValuesConfigurator configurator = VisualComponent as IInternalElementValuesConfigurator;
        if (configurator != null)
        {
          configurator.IsDefaultPropertiesInformed = true;
        }
      }
      base.AfterCoerces();
    }

    /// <summary>
    /// Coerces the property using <see cref="ValuePropertyDescriptor"/> for this instance of <see cref="System.Windows.Controls.TextBox"/>.
    /// </summary>
    /// <param name="property">Property to be coerced.</param>
    /// <param name="baseValue">Value of the targeted property.</param>
    /// <returns>The coerced value.</returns>
    protected internal override object CoerceProperty(DependencyProperty property, object baseValue)
    {
      object result = baseValue;
      if (ShouldPropertyApplyPropertyDescriptorValue(property))
      {
        // Set as soon as the gate passes, even if the chosen case ends up keeping the base value,
        // for example when the descriptor is null.
        _propertyDescriptorValueIsApplied = true;
        switch (property.Name)
        {
          case "TextType":
            {
              if (BindingExpression != null)
              {
                result = VisualStringFormatHelper.GetTextType(BindingExpression);
              }
            }
            break;
          case "MaxLength":
            {
              // Zero counts as unset. A descriptor MaxLength of 50 gives 50, and 0 keeps the base
              // value.
              if (ValuePropertyDescriptor != null && ValuePropertyDescriptor.MaxLength > 0)
              {
                result = ValuePropertyDescriptor.MaxLength;
              }
            }
            break;
          case "CharacterCasing":
            {
              if (ValuePropertyDescriptor != null && ValuePropertyDescriptor.CharacterCasing != System.Windows.Controls.CharacterCasing.Normal)
              {
                result = ValuePropertyDescriptor.CharacterCasing;
              }
            }
            break;
          case "FilterChar":
            {
              if (ValuePropertyDescriptor != null && !String.IsNullOrEmpty(ValuePropertyDescriptor.FilterChar))
              {
                result = ValuePropertyDescriptor.FilterChar;
              }
            }
            break;
          case "FilterCharMode":
            {
              // Keyed on FilterChar, so the character and its mode come from the same source.
              if (ValuePropertyDescriptor != null && !String.IsNullOrEmpty(ValuePropertyDescriptor.FilterChar))
              {
                result = ValuePropertyDescriptor.FilterCharMode;
              }
            }
            break;
          case "FormatText":
            {
              if (ValuePropertyDescriptor != null && !String.IsNullOrEmpty(ValuePropertyDescriptor.FormatText))
              {
                result = ValuePropertyDescriptor.FormatText;
              }
            }
            break;
          case "FormatProvider":
            {
              if (ValuePropertyDescriptor != null && ValuePropertyDescriptor.FormatProvider != null)
              {
                result = ValuePropertyDescriptor.FormatProvider;
              }
            }
            break;
          case "InputFormatText":
            {
              if (ValuePropertyDescriptor != null && !String.IsNullOrEmpty(ValuePropertyDescriptor.InputFormatText))
              {
                result = ValuePropertyDescriptor.InputFormatText;
              }
            }
            break;
          case "FixedDecimal":
            {
              // Numeric settings are taken whenever a descriptor exists, including 0 values.
              if (ValuePropertyDescriptor != null)
              {
                result = ValuePropertyDescriptor.FixedDecimal;
              }
            }
            break;
          case "FixedInteger":
            {
              if (ValuePropertyDescriptor != null)
              {
                result = ValuePropertyDescriptor.FixedInteger;
              }
            }
            break;
          case "SpinButtonsStep":
            {
              if (ValuePropertyDescriptor != null)
              {
                result = ValuePropertyDescriptor.IncrementStep;
              }
            }
            break;
          case "SpinButtonsMinValue":
            {
              if (ValuePropertyDescriptor != null)
              {
                result = ValuePropertyDescriptor.MinValue;
              }
            }
            break;
          case "SpinButtonsMaxValue":
            {
              if (ValuePropertyDescriptor != null)
              {
                result = ValuePropertyDescriptor.MaxValue;
              }
            }
            break;
          case "PasteOnlyNumericCharacters":
            {
              if (ValuePropertyDescriptor != null)
              {
                result = ValuePropertyDescriptor.PasteOnlyNumericCharacters;
              }
            }
            break;
          default:
            // Unlisted names fall back to the base implementation, which returns the base value.
            return base.CoerceProperty(property, baseValue);
        }
      }
      return result;
    }

    #endregion

    #region instance variables
    /// <summary>
    /// Records whether any property passed the descriptor gate; read by AfterCoerces.
    /// </summary>
    bool _propertyDescriptorValueIsApplied;
    #endregion
  }
}
