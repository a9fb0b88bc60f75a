using System;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Comportement de liaison de l'<see cref="ExtendedTextBox"/> : celui de la zone de texte, la
    /// valeur masquée (<see cref="ExtendedTextBox.PasswordValue"/>) étant liée comme le texte.
    /// </summary>
    class ExtendedTextBoxBindingBehavior : TextBoxBindingBehavior
    {
        protected override Type InternalGetType()
        {
            return typeof(ExtendedTextBox);
        }

        protected override DependencyProperty[] MainBindingProperties
        {
            get { return new DependencyProperty[] { TextBox.TextProperty, ExtendedTextBox.PasswordValueProperty }; }
        }
    }
}
