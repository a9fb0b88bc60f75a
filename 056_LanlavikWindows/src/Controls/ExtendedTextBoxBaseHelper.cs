using System;
using System.Windows;
using System.Windows.Input;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Provides an helper class for <see cref="Lanlavik.Windows.Controls.ExtendedTextBox"/>
    /// and <see cref="Lanlavik.Windows.Controls.ExtendedNumericBox"/>.
    /// </summary>
    internal static class ExtendedTextBoxBaseHelper
    {
        /// <summary>
        /// Applies default treatment for "F2" keyboard-shortcut: moves the caret to the end of the text.
        /// </summary>
        /// <remarks>Called on PreviewKeyDown event.</remarks>
        /// <param name="textBox">The textBox to apply treatment to.</param>
        /// <param name="e">The <see cref="System.Windows.Input.KeyEventArgs"/> instance containing the event data.</param>
        internal static void MoveCaretToEndText(IExtendedTextBoxBase textBox, KeyEventArgs e)
        {
            // Both arguments are required; null throws ArgumentNullException.
            if (textBox == null)
            {
                throw new ArgumentNullException(nameof(textBox));
            }

            if (e == null)
            {
                throw new ArgumentNullException(nameof(e));
            }

            // Only a plain F2 not already handled moves the caret; Shift+F2 or Ctrl+F2 passes
            // through.
            if (!e.Handled)
            {
                if (e.KeyboardDevice.Modifiers == ModifierKeys.None && e.Key == Key.F2)
                {
                    // Caret goes after the last character, and the key is marked handled so it
                    // goes no further.
                    textBox.CaretIndex = textBox.TextLength;
                    e.Handled = true;
                }
            }
        }
    }
}
