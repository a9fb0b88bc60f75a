/*
 * Runs the arithmetic behind the calculator dialog, with the text being typed held in Formula.
 * After each keystroke the Manage methods repair the last character typed: they insert an implied
 * '*' before '(', put a 0 before a bare decimal separator and drop operators that cannot follow.
 * ValidateFormula evaluates the formula against the running total, stored as text in
 * IntermediateResult, then appends a HistoryEntry and clears Formula. EvaluateFormula computes
 * total plus pending formula into Result without storing anything. Calculate drives a GOLD parser
 * loaded from an embedded grammar and folds each reduction into a decimal, while FinalEquation
 * rebuilds the whole calculation from the history. The module starts in edit mode, error paths
 * call EndEdit, and Reset or InitializeMemoryBoxCommand returns everything to InitialText.
 */
namespace Lanlavik.Windows.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Input;

    /// <summary>
    /// Model to create a calculator constructor
    /// </summary>
    /// <remarks>
    /// This class handles the calculator. It initializes calculating number,
    /// sample order, operator, result, recreates the equation.
    /// it handles the character recived and agglomerate number
    /// </remarks>
    internal class CalculatorModule : UIListModule<HistoryEntry>, INotifyPropertyChanged
    {
        /// <summary>
        /// The <see cref="TextBoxTextTypeProperty"/> property.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<HistoryEntry>>.ViewValueProperty<CalculatorModule, TextType?> TextBoxTextTypeProperty =
            new ViewValueProperty<CalculatorModule, TextType?>("TextBoxTextType", default(TextType?));

        /// <summary>
        /// The <see cref="ResultProperty"/> property.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<HistoryEntry>>.ViewValueProperty<CalculatorModule, double?> ResultProperty =
            new ViewValueProperty<CalculatorModule, double?>("Result");
        /// <summary>
        /// The <see cref="CalculationErrorMessageProperty"/> property.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<HistoryEntry>>.ViewValueProperty<CalculatorModule, string> CalculationErrorMessageProperty =
            new ViewValueProperty<CalculatorModule, string>("CalculationErrorMessage");
        /// <summary>
        /// The <see cref="FormulaProperty"/> property.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<HistoryEntry>>.ViewValueProperty<CalculatorModule, string> FormulaProperty =
            new ViewValueProperty<CalculatorModule, string>("Formula");

        /// <summary>
        /// The <see cref="InitializeMemoryBoxCommandProperty"/> command.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<HistoryEntry>>.ViewCommandProperty<CalculatorModule> InitializeMemoryBoxCommandProperty =
            new ViewCommandProperty<CalculatorModule>("InitializeMemoryBoxCommand", InitializeMemoryBoxCommandProperty_Execute);

        /// <summary>
        /// Manifest resource name of the compiled grammar tables read by the Parser property. It
        /// must match the embedded resource name exactly, or GetManifestResourceStream yields null.
        /// </summary>
        private const string _grammarFileName = "Lanlavik.Windows.Controls.Calculator.Calculator.egt";
        private GOLD.Parser _parser;
        private string _initialText;
        private bool isCanceled;
        private string _formatText;
        /// <summary>
        /// Running total as text in the current culture, used as a prefix for each new formula.
        /// Empty or null means no entry has been validated since the start or the last Reset.
        /// </summary>
        private string _intermediateResult = string.Empty;

        /// <summary>
        /// Constructor of CalculatorModule
        /// </summary>
        public CalculatorModule()
        {
            // The module begins in edit mode; EvaluateFormula re-enters it if an error path has
            // since called EndEdit.
            BeginEdit();
        }

        /// <summary>
        /// Gets the entire operation performed by the calculator
        /// </summary>
        public string FinalEquation
        {
            get
            {
                char last, next;

                var finalEquation = new StringBuilder();
                bool hasExpressionAndOpening, isExpressionNegative;
                //Parcours la liste des saisies de calculatrice
                foreach (var historyentry in CurrentEntities)
                {
                    isExpressionNegative = false;
                    //Gestion des parenthèses
                    hasExpressionAndOpening = finalEquation.Length == 0;
                    // Only non-empty expressions contribute. The first one is always wrapped in
                    // parentheses.
                    if (!string.IsNullOrEmpty(historyentry.Expression))
                    {
                        next = historyentry.Expression[0];

                        if (finalEquation.Length > 0)
                        {
                            last = finalEquation[finalEquation.Length - 1];

                            if (last == ')' && next == '(')
                            {
                                hasExpressionAndOpening = true;
                            }

                            // A later expression starting with '*' or '/' is appended bare so it
                            // acts on everything before it. Any other, including one starting with
                            // '(', gets a '+' and parentheses. For example, entries "2+3", "*4"
                            // and "-1" give "(2+3)*4+(-1)".
                            if (!(next == '*' || next == '/') || char.IsDigit(next))
                            {
                                isExpressionNegative = true;
                                hasExpressionAndOpening = true;
                            }
                        }

                        if (isExpressionNegative)
                        {
                            finalEquation.Append("+");
                        }

                        if (hasExpressionAndOpening)
                        {
                            finalEquation.Append("(");
                        }
                        finalEquation.Append(historyentry.Expression);
                        if (hasExpressionAndOpening)
                        {
                            finalEquation.Append(")");
                        }
                    }
                }

                // The final value is appended in current-culture format only when Result is set.
                if (Result != null)
                {
                    finalEquation.AppendFormat(" = {0}", Result);
                }

                return finalEquation.ToString();
            }
        }

        /// <summary>
        /// Initial text
        /// </summary>
        public string InitialText
        {
            get { return _initialText; }
            set { _initialText = value; }
        }

        /// <summary>
        /// Calculator TextBox text type
        /// </summary>
        public TextType? TextBoxTextType
        {
            get { return GetValue(TextBoxTextTypeProperty); }
            set { SetValue(TextBoxTextTypeProperty, value); }
        }

        /// <summary>
        /// Is the calculator canceled
        /// </summary>
        public bool IsCanceled
        {
            get { return isCanceled; }
            set { isCanceled = value; }
        }

        /// <summary>
        /// Result of the last calculated element
        /// </summary>
        public double? Result
        {
            get { return GetValue(ResultProperty); }
            set { SetValue(ResultProperty, value); }
        }

        /// <summary>
        /// Result format for the text
        /// </summary>
        public string FormatText
        {
            get { return _formatText; }
            set { _formatText = value; }
        }

        /// <summary>
        /// Error message for the calculations
        /// </summary>
        public string CalculationErrorMessage
        {
            get { return GetValue(CalculationErrorMessageProperty); }
            set { SetValue(CalculationErrorMessageProperty, value); }
        }

        /// <summary>
        /// Equation to be calculated
        /// </summary>
        public string Formula
        {
            get { return GetValue(FormulaProperty); }
            set { SetValue(FormulaProperty, value); }
        }

        /// <summary>
        /// <see cref="ViewCommand"/> used to initialize the memory Box
        /// </summary>
        public ViewCommand InitializeMemoryBoxCommand
        {
            get { return GetValue(InitializeMemoryBoxCommandProperty); }
        }

        /// <summary>
        /// <see cref="CalculatorModule"/> grammar file
        /// </summary>
        private GOLD.Parser Parser
        {
            get
            {
                // Created once and kept, with the grammar tables read on first access. Every
                // Calculate call then reuses this instance after Restart.
                if (_parser == null)
                {
                    _parser = new GOLD.Parser();
                    _parser.TrimReductions = true;
                    var gramarStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(_grammarFileName);

                    using (var stream = new BinaryReader(gramarStream))
                    {
                        _parser.LoadTables(stream);
                    }
                }
                return _parser;
            }
        }

        /// <summary>
        /// Intermediate result
        /// </summary>
        private string IntermediateResult
        {
            get { return _intermediateResult; }
            set { _intermediateResult = value; }
        }

        /// <summary>
        /// Text box that owns the calculator
        /// </summary>
        public ExtendedTextBox OwnerTextBox { get; internal set; }

        /// <summary>
        /// Forces the calculator re-initialization
        /// </summary>
        public void Reset()
        {
            // History is emptied and its view refreshed only when the entity list exists. The
            // running total is then cleared and Formula goes back to InitialText, so the dialog
            // starts over from the text it was opened with.
            if (CurrentEntities != null)
            {
                CurrentEntities.Clear();
                CurrentItems.Refresh();
            }

            IntermediateResult = null;
            Formula = InitialText;
            Result = null;
            EndEdit();

            Refresh();
        }

        /// <summary>
        /// Evaluates current equation
        /// </summary>
        public void EvaluateFormula()
        {
            // Edit mode may have been left by an earlier error or by Reset, so it is re-entered
            // before anything is computed.
            if (!IsEditing)
            {
                BeginEdit();
            }

            // With a running total present, a formula starting with a digit or bracket gets a
            // leading '+', so it continues the total instead of being glued onto its digits. For
            // example, total "12" and Formula "3" become "12+3", giving 15; without the '+' the
            // text would read "123".
            if (Formula.Length >= 1 && !string.IsNullOrEmpty(IntermediateResult) && (char.IsDigit(Formula[0]) || CalculatorManager.IsBracket(Formula[0])))
            {
                Formula = "+" + Formula;
            }

            var toCalculateEquation = IntermediateResult + Formula;
            // Group separators and whitespace are removed before parsing: with ',' as the group
            // separator, "1,234 + 5" becomes "1234+5".
            toCalculateEquation = CleanCalculation(toCalculateEquation);
            var calculationResult = Calculate(toCalculateEquation);
            if (calculationResult != null)
            {
                if (OwnerTextBox != null)
                {
                    var r = new CalculatorResultConverter().Convert(new object[] { calculationResult.Value, CalculationErrorMessage, FormatText, TextBoxTextType }, typeof(string), FormatText, CultureInfo.CurrentCulture) as string;
                    // The value is formatted exactly as the owner box would show it and checked
                    // against the box's format; for an integer box only the part before the
                    // decimal separator is checked. A value the box would reject ends edit mode,
                    // but Result is still set below.
                    if (!OwnerTextBox.IsTextComplyingWithFormat(OwnerTextBox.TextType != TextType.Integer ? r : r.Split(new string[] { CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator }, StringSplitOptions.None).FirstOrDefault()))
                    {
                        EndEdit();
                    }
                }
            }
            else
            {
                // A null result ends edit mode as well. It comes from empty input, a parse error
                // or an arithmetic error.
                if (calculationResult == null)
                {
                    EndEdit();
                }
            }

            // Result is always overwritten, so a failed evaluation replaces any earlier value with
            // null.
            Result = calculationResult;
        }

        /// <summary>
        /// Manages an inserted character between parenthesis
        /// </summary>
        public void ManageClosingBracket()
        {
            // Brackets are counted over the whole formula; a ')' that would outnumber the '(' is
            // removed at once, so "3)" becomes "3".
            var openingBracket = 0;
            var closingBracket = 0;

            foreach (char character in Formula)
            {
                if (character.Equals('('))
                {
                    openingBracket++;
                }
                if (character.Equals(')'))
                {
                    closingBracket++;
                }
            }
            if (closingBracket > openingBracket)
            {
                Formula = DeleteCharacter(1, 1);
                return;
            }

            if (!string.IsNullOrEmpty(Formula))
            {
                if (Formula.Length > 1)
                {
                    var beforeLastChar = Formula[Formula.Length - 2];

                    // Otherwise a decimal separator or operator just before the new ')' is
                    // dropped: with "." as the separator, "(3+)" and "(3.)" both become "(3)".
                    if (CalculatorManager.IsComma(beforeLastChar) || CalculatorManager.IsOperator(beforeLastChar))
                    {
                        Formula = DeleteCharacter(2, 1);
                    }
                }
            }
        }

        /// <summary>
        /// Manages the opening bracket
        /// </summary>
        /// <remarks>a(b) induces a*(b)</remarks>
        /// <param name="character">the last character written</param>
        public void ManageOpeningBracket(char character)
        {
            if (!string.IsNullOrEmpty(Formula))
            {
                if (Formula.Length > 1)
                {
                    // Acts only when the last character equals the given one. A digit, decimal
                    // separator or ')' before it implies multiplication: "2(" becomes "2*(", "2.("
                    // loses the separator and becomes "2*(", and ")(" becomes ")*(". Each later
                    // check reads the updated formula, so once a '*' is inserted the checks after
                    // it see '*' and do nothing.
                    if (Formula[Formula.Length - 1].Equals(character))
                    {
                        if (char.IsDigit(Formula[Formula.Length - 2]))
                        {
                            Formula = InsertCharacter(1, "*");
                        }
                        if (CalculatorManager.IsComma(Formula[Formula.Length - 2]))
                        {
                            Formula = DeleteCharacter(2, 1);
                            Formula = InsertCharacter(1, "*");
                        }
                        if (Formula[Formula.Length - 2].Equals(')'))
                        {
                            Formula = InsertCharacter(1, "*");
                        }
                    }
                }
            }
            else
            {
                // An empty formula with a running total becomes "+(", so the bracketed term is
                // added to the total when the two are joined.
                if (!string.IsNullOrEmpty(IntermediateResult))
                {
                    Formula = "+(";
                }
            }
        }

        /// <summary>
        /// Removes the last character entered after an operator followed by a minus sign
        /// </summary>
        public void ManageSubstraction()
        {
            if (!string.IsNullOrEmpty(Formula))
            {
                if (Formula.Length > 1)
                {
                    // A decimal separator just before the new '-' is dropped, so "3.-" becomes
                    // "3-".
                    if (CalculatorManager.IsComma(Formula[Formula.Length - 2]))
                    {
                        Formula = DeleteCharacter(2, 1);
                    }
                    // A '-' typed after a '-' that already follows an operator is removed, leaving
                    // one sign after the operator. For example, "2*--" becomes "2*-", while "2*-"
                    // and "2--" are kept.
                    if (Formula[Formula.Length - 2].Equals('-'))
                    {
                        if (Formula.Length > 2 && CalculatorManager.IsOperator(Formula[Formula.Length - 3]))
                        {
                            Formula = DeleteCharacter(1, 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Manages operators except substraction
        /// </summary>
        /// <remarks>the operator '-' is managed apart</remarks>
        public void ManageOperatorExceptSubstraction()
        {
            if (!string.IsNullOrEmpty(Formula))
            {
                if (Formula.Length > 1)
                {
                    if (!char.IsDigit(Formula[Formula.Length - 2]))
                    {
                        // When the character before the new operator is not a digit, there are
                        // three cases. After another operator or '(' the new operator is dropped,
                        // so "2+*" stays "2+" and "(*" stays "(". After ')' both characters are
                        // kept, as in "(2)*". After anything else, such as a decimal separator,
                        // the earlier character is removed, so "2.*" becomes "2*".
                        if (CalculatorManager.IsOperator(Formula[Formula.Length - 2]) || Formula[Formula.Length - 2].Equals('('))
                        {
                            Formula = DeleteCharacter(1, 1);
                        }
                        else
                        {
                            if (!CalculatorManager.IsBracket(Formula[Formula.Length - 2]))
                            {
                                Formula = DeleteCharacter(2, 1);
                            }
                        }
                    }
                }
            }
            else
            {
                // With no formula and no running total, a null formula becomes the empty string;
                // nothing else changes.
                if (string.IsNullOrEmpty(IntermediateResult))
                {
                    Formula = string.Empty;
                }
            }
        }

        /// <summary>
        /// Adds 0 before a decimal separator
        /// </summary>
        public void ManageComma()
        {
            // An empty formula or a lone separator becomes "0." (with "." as the separator). When
            // a running total exists it becomes "+0." instead, so the new number is added to that
            // total.
            if (string.IsNullOrEmpty(Formula) || (Formula.Length == 1 && CalculatorManager.IsComma(Formula[0])))
            {
                if (string.IsNullOrEmpty(IntermediateResult))
                {
                    Formula = "0" + NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                }
                else
                {
                    Formula = "+0" + NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                }
            }
            else
            {
                if (Formula.Length > 1)
                {
                    var character = Formula[Formula.Length - 2];
                    if (!char.IsDigit(character))
                    {
                        // After a bracket or another separator the new separator is dropped, so
                        // "(." becomes "(" and "2.." becomes "2.". After an operator or any other
                        // non-digit it is replaced by "0.", so "2+." becomes "2+0.".
                        if (CalculatorManager.IsBracket(character) || CalculatorManager.IsComma(character))
                        {
                            Formula = DeleteCharacter(1, 1);
                        }
                        else
                        {
                            Formula = DeleteCharacter(1, 1);
                            Formula = Formula + "0" + NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validates an equation if the result is not null
        /// </summary>
        public void ValidateFormula()
        {
            // The history count decides the first-entry trimming below and whether a failed parse
            // can be retried against the last stored result.
            var lastEntityKeyIndex = CurrentEntities.Count;
            if (!string.IsNullOrEmpty(Formula))
            {
                if (lastEntityKeyIndex == 0)
                {
                    // Only the first entry loses leading '*' and '/', since no earlier value
                    // exists for them to act on. Later entries keep them so they apply to the
                    // running total.
                    Formula = CalculatorManager.Trim(Formula);
                }
                var tempFormula = TrimAllWhiteSpace(Formula);
                double? intermediateResult = null;
                if (string.IsNullOrEmpty(IntermediateResult))
                {
                    // The evaluated rules include unary minus but no unary plus, so a leading '+'
                    // with no total gets a "0" in front: "+5" is calculated as "0+5".
                    if (tempFormula.StartsWith("+", StringComparison.Ordinal))
                    {
                        intermediateResult = Calculate("0" + tempFormula);
                    }
                    else
                    {
                        intermediateResult = Calculate(tempFormula);
                    }
                }
                else
                {
                    // Otherwise the formula continues the running total as text, so total "12" and
                    // formula "*2" give "12*2", that is 24.
                    intermediateResult = Calculate(IntermediateResult + tempFormula);
                }
                // Calculate sets a message only for arithmetic errors such as division by zero. In
                // that case the formula and history stay untouched and edit mode ends.
                if (intermediateResult == null && !string.IsNullOrEmpty(CalculationErrorMessage))
                {
                    EndEdit();
                }
                else
                {
                    if (intermediateResult == null)
                    {
                        if (lastEntityKeyIndex > 0)
                        {
                            // A parse failure with earlier entries is retried using the last
                            // history entry's Result, formatted with the current culture, in front
                            // of the formula.
                            intermediateResult = Calculate(string.Format(CultureInfo.CurrentCulture, "{0}{1}", CurrentEntities[lastEntityKeyIndex - 1].Result, tempFormula));
                        }
                    }
                    if (intermediateResult != null)
                    {
                        // On success the entry keeps Formula as entered, whitespace included, and
                        // the history view moves to it.
                        CurrentEntities.Add(new HistoryEntry { Expression = Formula, Result = intermediateResult });
                        CurrentItems.MoveCurrentToLast();
                        CurrentItems.Refresh();
                        // The new total becomes the prefix for the next formula, and Formula is
                        // cleared for the next entry.
                        IntermediateResult = intermediateResult.Value.ToString(CultureInfo.CurrentCulture);
                        Formula = string.Empty;
                    }
                }
                // Result is set even on failure, where it becomes null.
                Result = intermediateResult;
            }
        }

        /// <summary>
        /// Inserts a character in the equation
        /// </summary>
        /// <param name="characterPosition">the position of the character</param>
        /// <param name="character">the actual character</param>
        /// <returns>the equation with the inserted character at the good position</returns>
        public string InsertCharacter(int characterPosition, string character)
        {
            // Position counts back from the end, so 1 inserts before the last character: "2(" with
            // (1, "*") gives "2*(".
            Formula = Formula.Insert(Formula.Length - characterPosition, character);
            return Formula;
        }

        /// <summary>
        /// Deletes a character in the equation
        /// </summary>
        /// <param name="characterPosition">the position of the character</param>
        /// <param name="characterCount">the number of characters</param>
        /// <returns>the equation removing the character</returns>
        public string DeleteCharacter(int characterPosition, int characterCount)
        {
            // Uses the same back-counting: (1, 1) removes the last character and (2, 1) the one
            // before it, so "3.-" with (2, 1) gives "3-".
            Formula = Formula.Remove(Formula.Length - characterPosition, characterCount);
            return Formula;
        }

        /// <summary>
        /// Calculates the total result for the equation
        /// </summary>
        /// <param name="formula">equation in progress</param>
        /// <returns>the result of the operation</returns>
        public double? Calculate(string formula)
        {
            // The error message is cleared first, so any message present after the call belongs to
            // this formula; empty input returns null with no message.
            CalculationErrorMessage = null;
            if (string.IsNullOrEmpty(formula))
            {
                return null;
            }

            // Restart resets the shared parser's state before the new input is opened, since one
            // instance serves every call.
            Parser.Restart();
            using (var stringReader = new StringReader(formula))
            {
                var resultat = true;
                Parser.Open(stringReader);
                do
                {
                    var response = Parser.Parse();

                    switch (response)
                    {
                        // Accept ends the loop, and the current reduction then holds the value of
                        // the whole input.
                        case GOLD.ParseMessage.Accept:
                            resultat = false;
                            break;
                        // Lexical, syntax and parser errors return null without a message.
                        // ValidateFormula tells these apart from arithmetic errors by the missing
                        // message.
                        case GOLD.ParseMessage.LexicalError:
                        case GOLD.ParseMessage.InternalError:
                        case GOLD.ParseMessage.NotLoadedError:
                        case GOLD.ParseMessage.GroupError:
                        case GOLD.ParseMessage.SyntaxError:
                            return null;
                        case GOLD.ParseMessage.Reduction:
                            var currentReduction = (GOLD.Reduction)Parser.CurrentReduction;
                            try
                            {
                                // Each reduction's value is stored in its Tag, where the enclosing
                                // reduction reads it through GetChildValue. The bottom-up parser
                                // reduces inner rules before the rules that contain them.
                                currentReduction.Tag = EvaluateReduction(currentReduction);
                                resultat = true;
                            }
                            catch (ArithmeticException ex)
                            {
                                // Decimal arithmetic throws DivideByZeroException for a zero
                                // divisor, which maps to a localised resource string. It throws
                                // OverflowException for out-of-range results, and that exception's
                                // own message is used. Other exceptions, such as the
                                // ArgumentException for an unknown rule, are not caught here.
                                var divideByZeroException = ex as DivideByZeroException;
                                if (divideByZeroException != null)
                                {
                                    CalculationErrorMessage = FrameworkResources.Instance.GetString("CalculatorForm.UnableDivideByZero");
                                }
                                else
                                {
                                    CalculationErrorMessage = ex.Message;
                                }
                                return null;
                            }

                            break;
                        case GOLD.ParseMessage.TokenRead:
                            resultat = true;
                            break;
                    }
                }
                while (resultat);
            }
            // The accepted reduction's decimal Tag is converted to double for the nullable result.
            var calculation = ((GOLD.Reduction)Parser.CurrentReduction).Tag;
            return Convert.ToDouble(calculation, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Get the right element according to the reducer
        /// </summary>
        /// <param name="reduction">Reduction concerned</param>
        /// <returns>The right item according to the constant</returns>
        private decimal EvaluateReduction(GOLD.Reduction reduction)
        {
            decimal result = 0;

            // The rule's table index is cast to RulesConstants, so the enum values must correspond
            // to the rule order in the embedded tables. For example, "2-3*4" reduces 3*4 to 12
            // first, then 2-12 to -10.
            var constant = (RulesConstants)reduction.Parent.TableIndex();
            switch (constant)
            {
                case RulesConstants.RULE_PROGRAM: // program
                    result = GetChildValue(reduction, 0);
                    break;

                case RulesConstants.RULE_EXPRESSION_PLUS: // expression + multExp
                    result = GetChildValue(reduction, 0) + GetChildValue(reduction, 2);
                    break;

                case RulesConstants.RULE_EXPRESSION_MINUS: // expression - multExp
                    result = GetChildValue(reduction, 0) - GetChildValue(reduction, 2);
                    break;

                case RulesConstants.RULE_MULTEXP_TIMES: // multExp * negateExp
                    result = GetChildValue(reduction, 0) * GetChildValue(reduction, 2);
                    break;

                case RulesConstants.RULE_MULTEXP_DIV: // multExp / negateExp
                    // Division by zero throws DivideByZeroException here, which Calculate turns
                    // into its error message.
                    result = GetChildValue(reduction, 0) / GetChildValue(reduction, 2);
                    break;

                case RulesConstants.RULE_MULTEXP: // negateExp
                    result = GetChildValue(reduction, 0);
                    break;

                case RulesConstants.RULE_NEGATEEXP_MINUS: // - negateExp
                    // For unary minus the operand is child 1, because child 0 is the '-' token
                    // itself.
                    result = -GetChildValue(reduction, 1);
                    break;

                // A number token's text is turned into a decimal by ParsingDecimal.
                case RulesConstants.RULE_VALUE_NOMBRE: // nombre
                    var nombreValue = reduction[0].Data.ToString();
                    result = ParsingDecimal(nombreValue);
                    break;

                case RulesConstants.RULE_VALUE_LPAREN_RPAREN: //( expression )
                    result = GetChildValue(reduction, 1);
                    break;

                // A rule without a case throws ArgumentException, which escapes Calculate.
                default:
                    throw new ArgumentException("reduction");
            }

            return result;
        }

        /// <summary>
        /// Cast the item according to the index of the constant
        /// </summary>
        /// <param name="reduction">Related item to the constant</param>
        /// <param name="index">Index of the constant</param>
        /// <returns>The decimal which is the good parameter of the operator</returns>
        private static decimal GetChildValue(GOLD.Reduction reduction, int index)
        {
            // The child must be a reduction already evaluated by EvaluateReduction, so its Tag
            // holds a boxed decimal; unboxing works only for exactly that type.
            return (decimal)(reduction[index].Data as GOLD.Reduction).Tag;
        }

        /// <summary>
        /// Parsing string argument into a decimal
        /// </summary>
        /// <param name="chain">String chain to parse</param>
        /// <returns>The right decimal according to the decimal comma in the thread culture</returns>
        private static decimal ParsingDecimal(string chain)
        {
            // The current format is cloned so its decimal separator can be changed for this one
            // parse.
            var localNumberFormat = (NumberFormatInfo)NumberFormatInfo.CurrentInfo.Clone();

            // The separator comes from the token itself, whatever the current culture. A token
            // containing DecimalSeparatorDot is parsed with that as its decimal separator, and any
            // other with DecimalSeparatorComma.
            if (chain.Contains(Lanlavik.StringHelper.DecimalSeparatorDot))
            {
                localNumberFormat.NumberDecimalSeparator = Lanlavik.StringHelper.DecimalSeparatorDot.ToString();
            }
            else
            {
                localNumberFormat.NumberDecimalSeparator = Lanlavik.StringHelper.DecimalSeparatorComma.ToString();
            }

            // NumberStyles.Any also accepts signs, currency symbols, exponents and group
            // separators.
            var convert = decimal.Parse(chain, NumberStyles.Any, localNumberFormat);
            return convert;
        }

        /// <summary>
        /// Cleans an equation from everything but number and operators
        /// </summary>
        /// <param name="calculatingEquation">the equation</param>
        /// <returns>the cleaned equation</returns>
        private static string CleanCalculation(string calculatingEquation)
        {
            var cleanedEquation = calculatingEquation.Replace(NumberFormatInfo.CurrentInfo.NumberGroupSeparator, "");
            cleanedEquation = TrimAllWhiteSpace(cleanedEquation);
            return cleanedEquation;
        }

        /// <summary>
        /// Deletes all white char in an equation
        /// </summary>
        /// <param name="calcul">the equation</param>
        /// <returns>the equation cleaned up</returns>
        private static string TrimAllWhiteSpace(string calcul)
        {
            var result = calcul;
            // Walks backwards so each removal only shifts characters already visited, which keeps
            // index i valid in both the original and the shortened string.
            for (var i = calcul.Length - 1; i >= 0; i--)
            {
                var cur = calcul[i];
                if (char.IsWhiteSpace(cur))
                {
                    result = result.Remove(i, 1);
                }
            }

            return result;
        }


        /// <summary>
        /// Sets the <see cref="Formula"/> and <see cref="Result"/> to their default value when the <c>InitializeMemoryBoxCommand</c> is executed
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e"><see cref="ViewCommandExecutedEventArgs"/></param>
        private static void InitializeMemoryBoxCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<CalculatorModule> e)
        {
            // Clears history, running total, formula and result through Reset, then marks the
            // command as handled.
            e.EntityView.Reset();
            e.Handled = true;
        }
    }
}
