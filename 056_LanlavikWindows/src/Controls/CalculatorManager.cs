/*
 * Puts WPF text boxes into a calculator mode. InitializeCalculatorForTextBoxes registers class
 * handlers on TextBoxBase. After that, releasing F3 without Ctrl, or typing an operator right
 * after a digit or ')' in an ExtendedTextBox, opens a modal CalculatorForm seeded with the box's
 * current equation. A text handler, built by GetTextHandler for the control's exact type, reads
 * that equation and writes the dialog's value back after CalculatorResultConverter formats it. The
 * IsActive and ResultFormatText attached properties switch the mode on and choose the result
 * format. The static character helpers classify and cut equation text using the current culture's
 * decimal separator.
 */
namespace Lanlavik.Windows.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Threading;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Host;

    /// <summary>
    /// Ensure a extended textbox is in calculator mode
    /// </summary>
    /// <remarks>Works only on <see cref="ExtendedTextBox"/></remarks>
    public static class CalculatorManager
    {
        /// <summary>
        /// String array that handles maths operators specific to calculator
        /// </summary>
        private static readonly string[] _operators = new string[] { "+", "-", "/", "*" };
        /// <summary>
        /// Maps control type names to their calculator text handler types
        /// </summary>
        private static IDictionary<string, Type> _textHandlers;

        /// <summary>
        /// Indicates whether the class handlers are already registered
        /// </summary>
        private static bool _handlersAlreadyAttached = false;

        /// <summary>
        /// Gets the list of maths operators for the calculator
        /// </summary>
        /// <returns>String array of maths operators</returns>
        public static string[] Operators()
        {
            // Returns the same static array instance on every call. The preview-text handler tests
            // typed text against it with Contains, so only an input string exactly equal to one of
            // the four operators counts.
            return _operators;
        }

        /// <summary>
        /// <see cref="Attached Property"/> for Result format on TextBoxes values.
        /// </summary>
        public static readonly DependencyProperty ResultFormatTextProperty =
            DependencyProperty.RegisterAttached("ResultFormatText", typeof(string),
                typeof(CalculatorManager), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Gets the ResultFormat of the specified object.
        /// </summary>
        /// <param name="obj">The object to get the ResultFormat for.</param>
        public static string GetResultFormatText(DependencyObject obj)
        {
            // A null object yields null rather than the empty-string default, which is why
            // OpenCalculator tests the value with string.IsNullOrEmpty.
            return (obj != null) ? (string)obj.GetValue(ResultFormatTextProperty) : null;
        }

        /// <summary>
        /// Sets the ResultFormat of the specified object.
        /// </summary>
        /// <param name="obj">The object to set the ResultFormat on.</param>
        public static void SetResultFormatText(DependencyObject obj, string value)
        {
            // A null object is ignored without error.
            if (obj != null)
            {
                obj.SetValue(ResultFormatTextProperty, value);
            }
        }

        /// <summary>
        /// <see cref="Attached Property"/> for TextBoxes is calculator.
        /// </summary>
        public static readonly DependencyProperty IsActiveProperty =
            DependencyProperty.RegisterAttached("IsActive", typeof(bool),
                typeof(CalculatorManager), new UIPropertyMetadata(false));

        /// <summary>
        /// Sets Is Active (calculator enabled)
        /// </summary>
        public static void SetIsActive(DependencyObject component, bool value)
        {
            if (component != null)
            {
                component.SetValue(IsActiveProperty, value);
            }
        }

        /// <summary>
        /// Gets Is Active (calculator enabled)
        /// </summary>
        /// <param name="component">Dependency Object</param>
        public static bool GetIsActive(DependencyObject component)
        {
            var isActive = false;
            // A null component reads as inactive. This also keeps OnKeyUpForCalculator from
            // opening anything when the sender is not a FrameworkElement.
            if (component != null)
            {
                isActive = (bool)component.GetValue(IsActiveProperty);
            }

            return isActive;
        }

        /// <summary>
        ///  Initialize the calculator of each textbox
        /// </summary>
        /// <remarks>Handle events on textboxes (key up and preview text input events)</remarks>
        public static void InitializeCalculatorForTextBoxes()
        {
            // The flag makes repeated calls harmless. Class handlers apply to every TextBoxBase in
            // the application, and registering again would add a second copy of each handler.
            if (!_handlersAlreadyAttached)
            {
                // KeyUp drives the F3 shortcut. PreviewTextInput sees the typed operator before
                // the box inserts it, so the preview equation can be built with the operator
                // already in place.
                EventManager.RegisterClassHandler(typeof(TextBoxBase), UIElement.KeyUpEvent, new KeyEventHandler(OnKeyUpForCalculator));
                EventManager.RegisterClassHandler(typeof(TextBoxBase), UIElement.PreviewTextInputEvent, new TextCompositionEventHandler(OnPreviewTextInputForCalculator));

                _handlersAlreadyAttached = true;
            }
        }

        /// <summary>
        /// Gets whether the calculator is active, defaulting to numeric text types for extended text boxes
        /// </summary>
        private static bool GetActualIsActive(DependencyObject component)
        {
            var extTxt = component as ExtendedTextBox;
            var value = GetIsActive(component);
            if (extTxt != null)
            {
                // When IsActive has never been set locally, by style or by binding, its value
                // source is Default. An ExtendedTextBox then falls back to whether its TextType is
                // numeric, while an explicit false still turns the calculator off.
                if (DependencyPropertyHelper.GetValueSource(extTxt, IsActiveProperty).BaseValueSource == BaseValueSource.Default)
                {
                    value = TextTypeHelper.IsNumber(extTxt.TextType);
                }
            }
            return value;
        }

        /// <summary>
        /// Cached delegate shared by the dispatcher call and the key handler. The
        /// Action&lt;FrameworkElement, string&gt; type makes the method group resolve to the
        /// two-argument OpenCalculator overload.
        /// </summary>
        private static readonly Action<FrameworkElement, string> OpenCalculatorAction = OpenCalculator;

        /// <summary>
        /// Event handler for PreviewTextInput on a textbox with the calculator mode on
        /// </summary>
        private static void OnPreviewTextInputForCalculator(object sender, TextCompositionEventArgs e)
        {
            var component = sender as FrameworkElement;
            if (component != null)
            {
                if (GetActualIsActive(component))
                {
                    if (Operators().Contains(e.Text))
                    {
                        var previewEquation = string.Empty;
                        var handler = GetTextHandler(component);
                        var pop = false;
                        var currentSelection = 0;
                        // Only an ExtendedTextBox with an active handler can open the calculator
                        // by typing. An ExtendedRichTextBox with IsActive set is reached through
                        // F3 alone.
                        if (handler != null && handler.IsActive && component is ExtendedTextBox)
                        {
                            // Position is the caret index within the equation. The operator is
                            // spliced in there so the dialog starts from what the box will show
                            // once the character lands; for example, equation "12", caret 2 and
                            // typed "+" give "12+".
                            currentSelection = handler.Position;
                            previewEquation = handler.GetEquation();
                            if (!string.IsNullOrEmpty(previewEquation))
                            {
                                previewEquation = previewEquation.Insert(currentSelection, e.Text);
                            }
                            else
                            {
                                previewEquation = e.Text;
                            }

                            if (!string.IsNullOrEmpty(previewEquation))
                            {
                                // After the insert the string is one character longer than the
                                // caret index, so this test passes whenever the caret is past the
                                // start. The character at caret-1 is the one just before the new
                                // operator: in the example it is '2', a digit, so the calculator
                                // opens with "12+". A "+" typed at the start or after another
                                // operator does nothing here.
                                if (currentSelection > 0 && currentSelection < previewEquation.Length)
                                {
                                    var previousSelectedChar = previewEquation[currentSelection - 1];
                                    if (char.IsDigit(previousSelectedChar) || previousSelectedChar == ')')
                                    {
                                        pop = true;
                                    }
                                }
                            }

                            if (pop)
                            {
                                // The dialog is queued on the dispatcher, so this input event
                                // finishes before it opens. The event is not marked handled, so
                                // the operator is still delivered to the text box.
                                component.Dispatcher.BeginInvoke(OpenCalculatorAction, DispatcherPriority.Normal, component, previewEquation);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Event handler for KeyUp on a textbox with the calculator mode on
        /// </summary>
        private static void OnKeyUpForCalculator(object sender, KeyEventArgs e)
        {
            var component = sender as FrameworkElement;
            var openCombination = new[] { Key.F3 };
            // Fires on the release of F3 while Ctrl is not held. Passing null as the text makes
            // OpenCalculator read the equation from the handler.
            if (GetActualIsActive(component) && openCombination.Contains(e.Key) && !Keyboard.Modifiers.HasFlag(ModifierKeys.Control))
            {
                OpenCalculatorAction(component, null);
            }
        }

        internal static void OpenCalculator(FrameworkElement element)
        {
            // Convenience overload: the null text makes the dialog start from the control's
            // current equation.
            OpenCalculator(element, null);
        }

        internal static void OpenCalculator(FrameworkElement element, string actualText)
        {
            // Nothing happens when the control's exact type has no registered handler or its
            // handler reports itself inactive.
            var textHandler = GetTextHandler(element);
            if (textHandler != null && textHandler.IsActive)
            {
                var calculatorView = new CalculatorForm();
                string result = null;
                var initialText = actualText;
                var messageResult = DialogResult.None;
                string textFormat = GetResultFormatText(element);

                TextType? ownerTextBoxTextType = default(TextType?);

                // Only null means the caller had no preview equation, in which case the handler's
                // current equation is used; an empty string is kept as given.
                if (actualText == null)
                {
                    initialText = textHandler.GetEquation();
                }

                // The attached ResultFormatText takes precedence over the handler's own format,
                // both for the dialog and for converting the result below.
                if (!string.IsNullOrEmpty(textFormat))
                {
                    calculatorView.FormatText = textFormat;
                }
                else
                {
                    calculatorView.FormatText = textHandler.FormatText;
                }

                // Only the ExtendedTextBox handler exposes its owner box. Its TextType is passed
                // on so the converter can round to whole numbers for integer boxes when no format
                // is set.
                var extTextHandler = textHandler as ExtendedTextBoxCalculatorTextHandler;
                if (extTextHandler != null)
                {
                    calculatorView.OwnerTextBox = extTextHandler.ownerTextBox;
                    ownerTextBoxTextType = extTextHandler.ownerTextBox.TextType;
                }

                // AdjustEquation puts a 0 before bare decimal separators before the text is shown;
                // with "." as the separator ".5+1" becomes "0.5+1". The box is changed only when
                // the dialog closes with OK.
                messageResult = calculatorView.ShowDialog(false, AdjustEquation(initialText), DialogHostButton.OKCancel);
                if (messageResult == DialogResult.OK)
                {
                    var converter = new CalculatorResultConverter();
                    double calcResult;
                    // The dialog's Result text is parsed with the current culture; if it does not
                    // parse, result stays null and the box is left as it was. Otherwise a
                    // non-empty module error message is what the converter returns instead of the
                    // number.
                    if (double.TryParse(calculatorView.Result, out calcResult))
                    {
                        if (!string.IsNullOrEmpty(textFormat))
                        {
                            result = converter.Convert(new object[] { calcResult, calculatorView.Module.CalculationErrorMessage, textFormat, ownerTextBoxTextType }, typeof(string), textFormat, CultureInfo.CurrentCulture) as string;
                        }
                        else
                        {
                            result = converter.Convert(new object[] { calcResult, calculatorView.Module.CalculationErrorMessage, textHandler.FormatText, ownerTextBoxTextType }, typeof(string), textHandler.FormatText, CultureInfo.CurrentCulture) as string;
                        }
                    }

                    if (!textHandler.AcceptsNumbersOnly)
                    {
                        if (!string.IsNullOrEmpty(result) && !string.IsNullOrEmpty(calculatorView.Equation))
                        {
                            // For handlers that accept free text, the equation up to its '=' is
                            // kept and the formatted value goes after it. For example, an Equation
                            // of "2+3 = 5" and result "5.00" give "2+3 = 5.00".
                            result = calculatorView.Equation.Remove(calculatorView.Equation.IndexOf('=')) + "= " + result;
                        }
                    }

                    if (!string.IsNullOrEmpty(result))
                    {
                        IViewBaseInternal iba = null;
                        // When the control is bound, the source item view of its first binding is
                        // put into edit mode before the text changes, so the new value is written
                        // inside an edit of that item.
                        var be = BindingHelper.GetBindingExpressions(element).FirstOrDefault();
                        if (be != null)
                        {
                            iba = BindingHelper.GetSourceItemView(be);
                            if (iba != null)
                            {
                                iba.BeginEdit();
                            }
                        }
                        textHandler.SetEquation(result);
                    }
                }
            }
        }

        internal static ICalculatorTextHandler GetTextHandler(FrameworkElement component)
        {
            if (component == null)
            {
                throw new ArgumentNullException("component");
            }

            // The map is built lazily on first use and keyed by full type name. Only the exact
            // types ExtendedTextBox and ExtendedRichTextBox match; a subclass of either gets no
            // handler and null is returned.
            if (_textHandlers == null)
            {
                _textHandlers = new Dictionary<string, Type>();
                _textHandlers.Add(typeof(ExtendedTextBox).FullName, typeof(ExtendedTextBoxCalculatorTextHandler));
                _textHandlers.Add(typeof(ExtendedRichTextBox).FullName, typeof(ExtendedRichTextBoxCalculatorTextHandler));
            }

            Type textHandlerIterator = null;
            ICalculatorTextHandler textHandler = null;

            //Recherche la correspondance entre le controle et le gestionnaire
            if (_textHandlers.TryGetValue(component.GetType().FullName, out textHandlerIterator))
            {
                if (textHandlerIterator != null)
                {
                    // A new handler is constructed on every call with the control as its only
                    // constructor argument. The preview, key and dialog paths therefore each work
                    // with a fresh instance bound to the control.
                    textHandler = Activator.CreateInstance(textHandlerIterator, new object[] { component }) as ICalculatorTextHandler;
                }
            }

            return textHandler;
        }

        internal static string AdjustEquation(string equation)
        {
            // The comma flag is true while the last character other than a separator was a digit;
            // a separator seen while it is false gets a 0 inserted before it. With "." as the
            // separator, "(.5+.25" becomes "(0.5+0.25" and "1.5" is unchanged. A separator leaves
            // the flag alone, so "1..2" gets no 0 at all, and null or empty input returns an empty
            // string.
            var comma = false;
            var thisEquation = string.Empty;
            if (!string.IsNullOrEmpty(equation))
            {
                foreach (var character in equation)
                {
                    if (IsComma(character))
                    {
                        if (!comma)
                        {
                            thisEquation = thisEquation + "0";
                        }
                    }
                    else
                    {
                        if (char.IsDigit(character))
                        {
                            comma = true;
                        }
                        else
                        {
                            comma = false;
                        }
                    }
                    thisEquation = thisEquation + character.ToString();
                }
            }

            return thisEquation;
        }

        /// <summary>
        /// Deletes all leading and trailing whitespace from a string
        /// and keeps only the part that follows the last forbidden character
        /// </summary>
        /// <param name="text">String equation to be modified</param>
        /// <returns>Modified String equation</returns>
        public static string GetEquation(string text)
        {
            // Null stays null and whitespace-only text becomes empty. Otherwise, if any character
            // is not a digit, operator, bracket or decimal separator, only the part after the last
            // such character is kept. For example, in "Total: 12+3" the last disallowed character
            // is the space at index 6, so "12+3" is returned.
            if (text != null) text = text.Trim();
            var equation = text;
            if (!string.IsNullOrEmpty(text))
            {
                if (ContainForbiddenCharacter(text))
                {
                    var characters = text.ToCharArray();
                    // Scanning from the end finds the last disallowed character. Index i is one
                    // past it, so the substring begins right after it, and a disallowed final
                    // character yields an empty string.
                    for (var i = characters.Length; i > 0; i--)
                    {
                        if (!IsRightCharacter(characters[i - 1]))
                        {
                            equation = text.Substring(i, text.Length - i);
                            break;
                        }
                    }
                }
            }
            return equation;
        }

        /// <summary>
        /// Remove "/" and "*" operators at the beginning of the equation
        /// </summary>
        public static string Trim(string equation)
        {
            var result = equation;
            while (!string.IsNullOrEmpty(result))
            {
                var firstChar = result[0];
                if (firstChar == '/' || firstChar == '*')
                {
                    result = result.Substring(1);
                }
                else
                {
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Determine if the character is a bracket
        /// </summary>
        /// <param name="character">character to be studied</param>
        /// <returns>boolean</returns>
        public static bool IsBracket(char character)
        {
            if (character.Equals('(') || character.Equals(')'))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Determine if the character is an operator
        /// </summary>
        /// <param name="character">character to be studied</param>
        /// <returns>boolean</returns>
        public static bool IsOperator(char character)
        {
            if (character.Equals('+') || character.Equals('-')
                || character.Equals('*') || character.Equals('/'))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Determine if the character is a comma
        /// </summary>
        /// <param name="character">character to be studied</param>
        /// <returns>boolean</returns>
        public static bool IsComma(char character)
        {
            var info = CultureInfo.CurrentCulture;
            // Compares with the current culture's NumberDecimalSeparator, so '.' and ',' swap
            // roles with the culture. A separator longer than one character never equals a single
            // char.
            return (info.NumberFormat.NumberDecimalSeparator == Convert.ToString(character, info));
        }

        /// <summary>
        /// Determine if the character is a right character
        /// </summary>
        /// <param name="character">character to be studied</param>
        /// <returns>boolean</returns>
        public static bool IsRightCharacter(char character)
        {
            // The allowed set for equations is any Unicode digit accepted by char.IsDigit, the
            // four operators, round brackets and the current decimal separator. Spaces and group
            // separators are not allowed.
            if (char.IsDigit(character) || IsOperator(character) || IsBracket(character) || IsComma(character))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Determine if the text contains a forbidden character
        /// </summary>
        /// <param name="textCallingTextBox">text to be studied</param>
        /// <returns>boolean</returns>
        public static bool ContainForbiddenCharacter(string textCallingTextBox)
        {
            var contain = false;
            if (textCallingTextBox != null)
            {
                // Stops at the first disallowed character; null and empty text report false.
                foreach (var character in textCallingTextBox)
                {
                    if (!IsRightCharacter(character))
                    {
                        contain = true;
                        break;
                    }
                    else
                    {
                        contain = false;
                    }
                }
            }
            return contain;
        }
    }
}
