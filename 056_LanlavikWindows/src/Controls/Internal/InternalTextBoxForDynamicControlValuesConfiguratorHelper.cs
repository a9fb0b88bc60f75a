/*
 * Supplies text-box defaults from the bound property's descriptor when the text box sits inside a
 * DynamicControl. Unlike its base class, CoerceProperty replaces the base logic entirely. It
 * applies during any coerce pass once the enclosing control's DynamicCell is an
 * IDynamicCellBaseInternal, and it does not check bindings, local values or styles. Several
 * properties are overridden only while the cell reports them as still at their default. The
 * inherited SetDefaultProperties and AfterCoerces still drive the pass.
 */
using System;
using System.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Media;

namespace Lanlavik.Windows.Controls.Internal
{
    /// <summary>
    /// Because this override never calls the base CoerceProperty, the base's applied flag stays
    /// false and the inherited AfterCoerces never sets IsDefaultPropertiesInformed.
    /// </summary>
    class InternalTextBoxForDynamicControlValuesConfiguratorHelper : InternalTextBoxValuesConfiguratorHelper
    {
        public InternalTextBoxForDynamicControlValuesConfiguratorHelper(DependencyObject targetTextBox)
            : base(targetTextBox)
        {
        }

        #region properties
        protected internal override object CoerceProperty(DependencyProperty property, object baseValue)
        {
            object result = baseValue;
            // Looked up again on every call; nothing about the enclosing control or its cell is
            // cached.
            DynamicControl dynamicControl = ExtendedVisualTreeHelper.GetParentByType<DynamicControl>(VisualComponent);
            IDynamicCellBaseInternal dynamicCell = null;
            if (dynamicControl != null)
            {
                dynamicCell = dynamicControl.DynamicCell as IDynamicCellBaseInternal;
            }
            // Both conditions are required. Without an internal dynamic cell, or outside
            // CoerceProperties, every property keeps its base value.
            if (InCoerceProperties && dynamicCell != null)
            {
                switch (property.Name)
                {
                    // Always replaced, with no null check on BindingExpression, unlike the base
                    // class.
                    case "TextType":
                        {
                            result = VisualStringFormatHelper.GetTextType(BindingExpression);
                        }
                        break;
                    case "MaxLength":
                        {
                            // The descriptor wins only while the cell says MaxLength is still
                            // default, so a value set on the cell is kept. A descriptor MaxLength
                            // of 0 also leaves the base value.
                            if (dynamicCell.IsMaxLengthDefault && ValuePropertyDescriptor != null && ValuePropertyDescriptor.MaxLength > 0)
                            {
                                result = ValuePropertyDescriptor.MaxLength;
                            }
                        }
                        break;
                    case "CharacterCasing":
                        {
                            // No cell flag here: a non-Normal descriptor casing always overrides.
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
                            // Keyed on FilterChar, so the mode is taken only when a filter
                            // character is taken too.
                            if (ValuePropertyDescriptor != null && !String.IsNullOrEmpty(ValuePropertyDescriptor.FilterChar))
                            {
                                result = ValuePropertyDescriptor.FilterCharMode;
                            }
                        }
                        break;
                    case "FormatText":
                        {
                            // FormatText follows the same rule as MaxLength: it applies only while
                            // the cell reports it as default, and only if the descriptor's text is
                            // non-empty.
                            if (dynamicCell.IsFormatTextDefault && ValuePropertyDescriptor != null && !String.IsNullOrEmpty(ValuePropertyDescriptor.FormatText))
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
                            // FixedDecimal and FixedInteger accept any descriptor value, including
                            // 0, but only while the cell flag is default.
                            if (dynamicCell.IsFixedDecimalDefault && ValuePropertyDescriptor != null)
                            {
                                result = ValuePropertyDescriptor.FixedDecimal;
                            }
                        }
                        break;
                    case "FixedInteger":
                        {
                            if (dynamicCell.IsFixedIntegerDefault && ValuePropertyDescriptor != null)
                            {
                                result = ValuePropertyDescriptor.FixedInteger;
                            }
                        }
                        break;
                    case "SpinButtonsStep":
                        {
                            // The spin step, minimum and maximum are taken whenever a descriptor
                            // exists, with no cell flag and no value check.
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
                            // Gated by the cell's default flag like FixedDecimal.
                            if (dynamicCell.IsPasteOnlyNumericCharactersDefault && ValuePropertyDescriptor != null)
                            {
                                result = ValuePropertyDescriptor.PasteOnlyNumericCharacters;
                            }
                        }
                        break;
                }
            }
            // Names not listed, and properties whose conditions fail, return the base value
            // unchanged.
            return result;
        }
        #endregion
    }
}
