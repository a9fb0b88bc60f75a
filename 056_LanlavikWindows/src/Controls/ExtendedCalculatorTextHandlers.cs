/*
 * Connects two text controls to the calculator. GetEquation reads an equation from the control and
 * records where it came from. SetEquation then writes the calculated result back into that same
 * place. The rich-text handler works on the text run at the caret and deletes the old equation
 * before inserting the result. The plain text-box handler keeps a copy of the whole text and
 * replaces the equation inside it, or replaces the whole text for numeric text types. SetEquation
 * depends on the state captured by the last GetEquation call, so that call must come first.
 */
using System;
using System.Windows.Documents;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Lanlavik.Windows.Controls
{
	#region ExtendedRichTextBoxCalculatorTextHandler

	class ExtendedRichTextBoxCalculatorTextHandler : ICalculatorTextHandler
    {
        private ExtendedRichTextBox _richTextBox;
        /// <summary>
        /// Caret captured by GetEquation; SetEquation deletes and inserts at this same pointer.
        /// </summary>
        private TextPointer _caretPosition;
        private string _equation;
        /// <summary>
        /// Direction in which the equation's run was found; SetEquation uses it to choose the sign
        /// of the deletion count.
        /// </summary>
        private LogicalDirection _richTextDirection = LogicalDirection.Forward;
        private string _formatText = string.Empty;

        public ExtendedRichTextBoxCalculatorTextHandler(FrameworkElement component)
        {
            _richTextBox = component as ExtendedRichTextBox;
            _equation = null;

            var updatableBindingBehavior = BindingBehavior.GetBindingBehavior(_richTextBox);

            if (updatableBindingBehavior != null)
                updatableBindingBehavior.SynchronizeComponentAndNeedUpdate(BindingBehavior.GetBindingExpressions(_richTextBox), _richTextBox);
        }

        #region ICalculatorTextHandler Members

        public string GetEquation()
        {
            string text = null;

            if (_richTextBox != null)
            {
                _caretPosition = _richTextBox.CaretPosition;
				if (_caretPosition != null)
				{
					// Reset on every call so a Backward result from an earlier call does not carry
					// over. Text after the caret is tried first, and text before it only when
					// nothing follows in the run.
					_richTextDirection = LogicalDirection.Forward;
					text = _caretPosition.GetTextInRun(_richTextDirection);
					if (string.IsNullOrEmpty(text))
					{
						_richTextDirection = LogicalDirection.Backward;
						text = _caretPosition.GetTextInRun(_richTextDirection);
					}
				}
				// When the box has no caret position, text stays null and that null is what gets
				// passed here.
				_equation = CalculatorManager.GetEquation(text);
            }

            return _equation;
        }


        public void SetEquation(string equation)
        {
            if (_richTextBox != null && !string.IsNullOrEmpty(equation))
            {
                if (_caretPosition != null)
                {
                    if (!string.IsNullOrEmpty(_equation))
                    {
						// The count is negative when the equation was read backward, so the
						// characters before the caret are removed; e.g. "12+3" read backward gives
						// -4.
						_caretPosition.DeleteTextInRun(_richTextDirection == LogicalDirection.Backward ? -_equation.Length : _equation.Length);
                    }

                    // After inserting, the caret is moved to the end of the whole text, not to the
                    // end of the inserted result.
                    _caretPosition.InsertTextInRun(equation);
					((IExtendedTextBoxBase)_richTextBox).CaretIndex = ((IExtendedTextBoxBase)_richTextBox).TextLength;
                }
            }
        }

        public bool AcceptsNumbersOnly 
        {
            // Rich text never restricts input to numbers.
            get { return false; }
        }

        #endregion

		#region ICalculatorTextHandler Membres

		public int Position
		{
			get
			{
				if (_richTextBox.CaretPosition != null)
				{
					TextPointer start = _richTextBox.CaretPosition.DocumentStart;
					// Counts the characters of the text between the document start and the caret,
					// not TextPointer symbol offsets.
					if (start != null) return new TextRange(start, _richTextBox.CaretPosition).Text.Length;
				}
				return 0;
			}
		}

		public string Text
		{
			get { return _richTextBox.UnformatedText; }
		}

		public bool IsActive
		{
			get
			{
				// Active only when the box is both enabled and editable.
				return _richTextBox.IsEnabled && !_richTextBox.IsReadOnly;
			}
		}

		public string FormatText
		{
			get { return _formatText; }
			set { _formatText = value; }
		}

		#endregion
	}

	#endregion

	#region ExtendedTextBoxCalculatorTextHandler

	class ExtendedTextBoxCalculatorTextHandler : ICalculatorTextHandler
    {
        internal ExtendedTextBox ownerTextBox;
		private int _caretPosition;
        private string _equation;
        private string _text;
        /// <summary>
        /// Fixed at construction from the box's TextType; false when the component is not an
        /// ExtendedTextBox.
        /// </summary>
        private readonly bool isNumeric;

        public ExtendedTextBoxCalculatorTextHandler(FrameworkElement component)
        {
            ownerTextBox = component as ExtendedTextBox;
            //tester si isNumeric == true donc ITextBoxBase.TextType est dans (Decimal, Integer)
            if (ownerTextBox != null)
            {
                isNumeric = TextTypeHelper.IsNumber(ownerTextBox.TextType);
            }
            else
            {
                isNumeric = false;
            }

            // A numeric box is synchronized with its bindings only when it already has text; a
            // non-numeric box is always synchronized.
            if ((isNumeric && !string.IsNullOrEmpty(ownerTextBox.Text)) || !isNumeric)
            {
                var updatableBindingBehavior = BindingBehavior.GetBindingBehavior(ownerTextBox);

                if (updatableBindingBehavior != null)
                    updatableBindingBehavior.SynchronizeComponentAndNeedUpdate(BindingBehavior.GetBindingExpressions(ownerTextBox), ownerTextBox);
            }
        }

        #region ICalculatorTextHandler Members

        public string GetEquation()
        {
            if (ownerTextBox != null)
            {
                // Snapshot of the text and caret; SetEquation rebuilds the new text from this
                // copy.
                _text = ownerTextBox.Text;
                _caretPosition = ownerTextBox.CaretIndex;

                // Non-numeric boxes extract an equation from the text; numeric boxes treat the
                // whole text as the equation.
                if (!isNumeric)
                {
                    _equation = CalculatorManager.GetEquation(_text);
                }
                else
                {
                    _equation = _text;
                }
            }

            return _equation;
        }


        public void SetEquation(string equation)
        {
            if (ownerTextBox != null && !string.IsNullOrEmpty(equation))
            {
                if (!isNumeric)
                {
                    // Restoration anciennes valeurs
                    ownerTextBox.Text = _text;

                    if (!string.IsNullOrEmpty(_equation))
                    {
                        // string.Replace swaps every occurrence; e.g. text "a 1+2", equation "1+2"
                        // and result "3" give "a 3".
                        _text = _text.Replace(_equation, equation);
                    }
                    else
                    {
                        // When no equation was found, the result is appended to the end of the
                        // text.
                        _text += equation;
                    }
                }
                else if (isNumeric)
                {
                    _text = equation;
                }
                
                // The new text is written only if it fits the box's format. Otherwise a
                // non-numeric box keeps the snapshot restored above.
                if (ownerTextBox.IsTextComplyingWithFormat(_text))
                {
                    ownerTextBox.Text = _text;
                }

                if (!string.IsNullOrEmpty(_text))
                {
                    // The caret moves to the end of the new text only if it was before it; e.g.
                    // caret 2 with "15.5" becomes 4.
                    if (_caretPosition < _text.Length)
                    {
                        _caretPosition = _text.Length;
                    }
                }
                // When the new text is empty, the caret returns to the position captured by
                // GetEquation.
                ownerTextBox.CaretIndex = _caretPosition;
                
            }
        }

        public bool AcceptsNumbersOnly 
        {
            get { return isNumeric ; }
        }

        #endregion

		#region ICalculatorTextHandler Membres

		public int Position
		{
			get
			{
				return this.ownerTextBox.CaretIndex;
			}
		}

		public string Text
		{
			get { return this.ownerTextBox.Text; }
		}

		public bool IsActive
		{
			get
			{
                return this.ownerTextBox.IsEnabled && !this.ownerTextBox.IsReadOnly;
			}
		}

        public string FormatText
        {
            // Read-only here; the value comes from the box's internal format text.
            get { return this.ownerTextBox.FormatTextInternal; }
        }

		#endregion
	}

	#endregion
}
