/*
 * Groups the input settings of a value property: stepping, nullability, length, casing, display
 * and input formats, decimal and integer fixing, character filtering, bounds and numeric-only
 * paste.
 */
using System;
using System.Windows.Controls;

using Lanlavik.Data.Internal;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    ///   Value Property Descriptor Interface for manipulate a property
    /// </summary>
    internal interface IValuePropertyDescriptor
    {
        #region properties

        double IncrementStep { get; set; }

        bool IsNullable { get; set; }

        int MaxLength { get; set; }

        CharacterCasing CharacterCasing { get; set; }

        string FormatText { get; set; }

        IFormatProvider FormatProvider { get; set; }

        string InputFormatText { get; set; }

        bool FixedDecimal { get; set; }

        bool FixedInteger { get; set; }

        string FilterChar { get; set; }

        FilterCharMode FilterCharMode { get; set; }

        /// <summary>
        /// Both bounds are typed object, so this interface does not tie them to any numeric type.
        /// </summary>
        object MinValue { get; set; }

        object MaxValue { get; set; }

        bool PasteOnlyNumericCharacters { get; set; }

        #endregion
    }
}
