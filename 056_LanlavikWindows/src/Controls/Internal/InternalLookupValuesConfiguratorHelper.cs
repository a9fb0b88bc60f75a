/*
 * Supplies default values for a Lookup's text and filter properties during a coerce pass. For each
 * property name it handled, CoerceProperty prefers a meaningful value from the bound property's
 * descriptor, then the Lookup's Kind default, then the incoming value. The inherited gate lets
 * this happen only inside CoerceProperties and only for properties with no binding, local value,
 * style or template value. SetDefaultProperties starts such a pass through the dispatcher.
 */
using System;
using System.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Windows.Controls.Internal
{
    /// <summary>
    /// Manages <see cref="Lookup"/> elements.
    /// </summary>
    internal class InternalLookupValuesConfiguratorHelper : InternalElementValuesConfiguratorHelper
  {
    /// <summary>
    /// Creates a new <see cref="InternalLookupValuesConfiguratorHelper"/>.
    /// </summary>
    internal InternalLookupValuesConfiguratorHelper(DependencyObject component)
      : base(component)
    {
    }

    #region Properties
    /// <summary>
    /// Gets the targeted Lookup.
    /// </summary>
    protected Lookup Lookup
    {
      get 
      {
        // The cast is cached once it succeeds. If the component is not a Lookup, the field stays
        // null and the cast is retried on each access.
        if (_lookup == null)
        {
          _lookup = VisualComponent as Lookup;
        }
        return _lookup;
      }
    }

    #endregion

    #region methods

    /// <summary>
    /// Triggers a default managed values configuration.
    /// </summary>
    internal void SetDefaultProperties()
    {
      // Queued at Loaded priority; a pass that is still pending is aborted first, so repeated
      // calls run one pass.
      CoercePropertiesAsync();
    }

    /// <summary>
    /// Coerces the property using <see cref="ValuePropertyDescriptor"/> for this instance of <see cref="Lookup"/>.
    /// </summary>
    /// <param name="property">Property to be coerced.</param>
    /// <param name="baseValue">Value of the targeted property.</param>
    /// <returns>The coerced value.</returns>
    protected internal override object CoerceProperty(DependencyProperty property, object baseValue)
    {
      object result = baseValue;
      // Outside a coerce pass, or when the property is bound, set locally or styled, the base
      // value is returned untouched.
      if (ShouldPropertyApplyPropertyDescriptorValue(property))
      {
        switch (property.Name)
        {
          case "MaxLength":
            {
              // A descriptor MaxLength of 0 counts as unset. For example, descriptor 0 and Kind
              // default 20 give 20. With no descriptor and no Kind, the base value stays.
              if (ValuePropertyDescriptor != null && ValuePropertyDescriptor.MaxLength > 0)
              {
                result = ValuePropertyDescriptor.MaxLength;
              }
              else if (Lookup.Kind != null)
              {
                result = Lookup.Kind.DefaultMaxLength;
              }
            }
            break;
          case "CharacterCasing":
            {
              if (ValuePropertyDescriptor != null && ValuePropertyDescriptor.CharacterCasing != System.Windows.Controls.CharacterCasing.Normal)
              {
                result = ValuePropertyDescriptor.CharacterCasing;
              }
              else if (Lookup.Kind != null)
              {
                result = Lookup.Kind.DefaultCharacterCasing;
              }
            }
            break;
          case "FilterChar":
            {
              if (ValuePropertyDescriptor != null && !String.IsNullOrEmpty(ValuePropertyDescriptor.FilterChar))
              {
                result = ValuePropertyDescriptor.FilterChar;
              }
              else if (Lookup.Kind != null)
              {
                result = Lookup.Kind.DefaultFilterChar;
              }
            }
            break;
          case "FilterCharMode":
            {
              // Keyed on FilterChar rather than on the mode, so the character and its mode always
              // come from the same source.
              if (ValuePropertyDescriptor != null && !String.IsNullOrEmpty(ValuePropertyDescriptor.FilterChar))
              {
                result = ValuePropertyDescriptor.FilterCharMode;
              }
              else if (Lookup.Kind != null)
              {
                result = Lookup.Kind.DefaultFilterCharMode;
              }
            }
            break;
          case "IsVirtualizing":
            {
              // IsVirtualizing, DisplayMode and Information ignore the descriptor and come only
              // from the Kind.
              if (Lookup.Kind != null)
              {
                result = Lookup.Kind.DefaultIsVirtualizing;
              }
            }
            break;
          case "DisplayMode":
            {
              // Only a UILookupKind carries a display mode; other kinds leave the base value.
              UILookupKind lookupKind = Lookup.Kind as UILookupKind;
              if (lookupKind != null)
              {
                result = lookupKind.DefaultDisplayMode;
              }
            }
            break;
          case "Information":
            {
              if (Lookup.Kind != null)
              {
                result = Lookup.Kind.DefaultInformation;
              }
            }
            break;
        }
      }
      // Property names not in the switch keep their base value.
      return result;
    }
    #endregion

    #region instance variables
    Lookup _lookup = null;

    #endregion
  }
}
