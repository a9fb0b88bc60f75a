/*
 * Checks every proposed edit (typed text, pasted text, spin-button steps and password keystrokes)
 * against the text type, character filter, MaxLength and fixed integer and decimal lengths before
 * it reaches Text, and refuses the edit when it fails. Fourteen configuration properties coerce
 * through CoerceConfigured, which hands their values to an InternalTextBoxValuesConfiguratorHelper
 * once the constructor has created it; SetDefaultProperties asks that helper to fill defaults from
 * the bound property. In password mode, PasswordValue holds the real text and Text only shows
 * PasswordChar repeated, so the key handlers edit PasswordValue themselves. Edits made by the user
 * set _textChangedByUser just before Text changes; OnTextChanged reads and clears it, and with a
 * DelayProcessing above zero it restarts a timer that pushes the Text binding to its source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Data;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Zone de saisie de la suite : type de texte (nombre, date...), format, caractères filtrés,
    /// longueurs fixes des parties entière et décimale, mot de passe masqué, boutons de complément et
    /// de défilement, valeurs par défaut déduites du descripteur de la propriété liée.
    /// </summary>
    public class ExtendedTextBox : TextBox, IExtendedTextBoxBase, IInternalElementValuesConfigurator
    {
        #region Dependency properties

        /// <summary>
        /// Identifie la propriété <see cref="TextType"/>.
        /// </summary>
        public static readonly DependencyProperty TextTypeProperty =
            DependencyProperty.Register("TextType", typeof(TextType), typeof(ExtendedTextBox), new FrameworkPropertyMetadata(TextType.Default, null, CoerceConfigured("TextType")));

        /// <summary>
        /// Identifie la propriété <see cref="FormatText"/>.
        /// </summary>
        public static readonly DependencyProperty FormatTextProperty =
            DependencyProperty.Register("FormatText", typeof(string), typeof(ExtendedTextBox), new FrameworkPropertyMetadata(null, null, CoerceConfigured("FormatText")));

        /// <summary>
        /// Identifie la propriété <see cref="InputFormatText"/>.
        /// </summary>
        public static readonly DependencyProperty InputFormatTextProperty =
            DependencyProperty.Register("InputFormatText", typeof(string), typeof(ExtendedTextBox), new FrameworkPropertyMetadata(null, null, CoerceConfigured("InputFormatText")));

        /// <summary>
        /// Identifie la propriété <see cref="FormatProvider"/>.
        /// </summary>
        public static readonly DependencyProperty FormatProviderProperty =
            DependencyProperty.Register("FormatProvider", typeof(IFormatProvider), typeof(ExtendedTextBox), new FrameworkPropertyMetadata(null, null, CoerceConfigured("FormatProvider")));

        /// <summary>
        /// Identifie la propriété <see cref="FixedDecimal"/>.
        /// </summary>
        public static readonly DependencyProperty FixedDecimalProperty =
            DependencyProperty.Register("FixedDecimal", typeof(bool), typeof(ExtendedTextBox), new FrameworkPropertyMetadata(false, null, CoerceConfigured("FixedDecimal")));

        /// <summary>
        /// Identifie la propriété <see cref="FixedInteger"/>.
        /// </summary>
        public static readonly DependencyProperty FixedIntegerProperty =
            DependencyProperty.Register("FixedInteger", typeof(bool), typeof(ExtendedTextBox), new FrameworkPropertyMetadata(false, null, CoerceConfigured("FixedInteger")));

        /// <summary>
        /// Identifie la propriété <see cref="FilterChar"/>.
        /// </summary>
        public static readonly DependencyProperty FilterCharProperty =
            DependencyProperty.Register("FilterChar", typeof(string), typeof(ExtendedTextBox), new FrameworkPropertyMetadata(null, null, CoerceConfigured("FilterChar")));

        /// <summary>
        /// Identifie la propriété <see cref="FilterCharMode"/>.
        /// </summary>
        public static readonly DependencyProperty FilterCharModeProperty =
            DependencyProperty.Register("FilterCharMode", typeof(FilterCharMode), typeof(ExtendedTextBox), new FrameworkPropertyMetadata(FilterCharMode.Authorized, null, CoerceConfigured("FilterCharMode")));

        /// <summary>
        /// Identifie la propriété <see cref="SpinButtonsStep"/>.
        /// </summary>
        public static readonly DependencyProperty SpinButtonsStepProperty =
            DependencyProperty.Register("SpinButtonsStep", typeof(double), typeof(ExtendedTextBox), new FrameworkPropertyMetadata(1d, null, CoerceConfigured("SpinButtonsStep")));

        /// <summary>
        /// Identifie la propriété <see cref="SpinButtonsMinValue"/>.
        /// </summary>
        public static readonly DependencyProperty SpinButtonsMinValueProperty =
            DependencyProperty.Register("SpinButtonsMinValue", typeof(object), typeof(ExtendedTextBox), new FrameworkPropertyMetadata(null, null, CoerceConfigured("SpinButtonsMinValue")));

        /// <summary>
        /// Identifie la propriété <see cref="SpinButtonsMaxValue"/>.
        /// </summary>
        public static readonly DependencyProperty SpinButtonsMaxValueProperty =
            DependencyProperty.Register("SpinButtonsMaxValue", typeof(object), typeof(ExtendedTextBox), new FrameworkPropertyMetadata(null, null, CoerceConfigured("SpinButtonsMaxValue")));

        /// <summary>
        /// Identifie la propriété <see cref="PasteOnlyNumericCharacters"/>.
        /// </summary>
        public static readonly DependencyProperty PasteOnlyNumericCharactersProperty =
            DependencyProperty.Register("PasteOnlyNumericCharacters", typeof(bool), typeof(ExtendedTextBox), new FrameworkPropertyMetadata(false, null, CoerceConfigured("PasteOnlyNumericCharacters")));

        /// <summary>
        /// Identifie la propriété <see cref="Mask"/>.
        /// </summary>
        public static readonly DependencyProperty MaskProperty =
            DependencyProperty.Register("Mask", typeof(string), typeof(ExtendedTextBox), new FrameworkPropertyMetadata(null, OnMaskChanged));

        /// <summary>
        /// Identifie la propriété <see cref="PasswordChar"/>.
        /// </summary>
        public static readonly DependencyProperty PasswordCharProperty =
            DependencyProperty.Register("PasswordChar", typeof(char), typeof(ExtendedTextBox), new FrameworkPropertyMetadata('\0', OnPasswordChanged));

        /// <summary>
        /// Identifie la propriété <see cref="PasswordValue"/>.
        /// </summary>
        public static readonly DependencyProperty PasswordValueProperty =
            DependencyProperty.Register("PasswordValue", typeof(string), typeof(ExtendedTextBox), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnPasswordChanged));

        /// <summary>
        /// Identifie la propriété <see cref="ButtonKinds"/>.
        /// </summary>
        public static readonly DependencyProperty ButtonKindsProperty =
            DependencyProperty.Register("ButtonKinds", typeof(ButtonKinds), typeof(ExtendedTextBox), new FrameworkPropertyMetadata(ButtonKinds.None));

        /// <summary>
        /// Identifie la propriété <see cref="ComplementCommand"/>.
        /// </summary>
        public static readonly DependencyProperty ComplementCommandProperty =
            DependencyProperty.Register("ComplementCommand", typeof(ICommand), typeof(ExtendedTextBox), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Identifie la propriété <see cref="SelectAllOnFocus"/>.
        /// </summary>
        public static readonly DependencyProperty SelectAllOnFocusProperty =
            DependencyProperty.Register("SelectAllOnFocus", typeof(bool), typeof(ExtendedTextBox), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Identifie la propriété <see cref="DelayProcessing"/>.
        /// </summary>
        public static readonly DependencyProperty DelayProcessingProperty =
            DependencyProperty.Register("DelayProcessing", typeof(TimeSpan), typeof(ExtendedTextBox), new FrameworkPropertyMetadata(TimeSpan.Zero));

        /// <summary>
        /// Identifie la propriété <see cref="AccessText"/>.
        /// </summary>
        public static readonly DependencyProperty AccessTextProperty =
            DependencyProperty.Register("AccessText", typeof(string), typeof(ExtendedTextBox), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Identifie l'événement <see cref="ComplementButtonClick"/>.
        /// </summary>
        public static readonly RoutedEvent ComplementButtonClickEvent =
            EventManager.RegisterRoutedEvent("ComplementButtonClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ExtendedTextBox));

        #endregion

        #region Constructors

        /// <summary>
        /// MaxLength and CharacterCasing are inherited from TextBox; overriding their metadata for
        /// this type routes them through the same configurator coercion as the properties
        /// registered here, and both are listed in _evaluatedProperties.
        /// </summary>
        static ExtendedTextBox()
        {
            // The default of 0 keeps the TextBox meaning of no length limit, which
            // IsTextComplyingWithFormat respects by checking MaxLength > 0.
            MaxLengthProperty.OverrideMetadata(typeof(ExtendedTextBox), new FrameworkPropertyMetadata(0, null, CoerceConfigured("MaxLength")));
            CharacterCasingProperty.OverrideMetadata(typeof(ExtendedTextBox), new FrameworkPropertyMetadata(CharacterCasing.Normal, null, CoerceConfigured("CharacterCasing")));
        }

        /// <summary>
        /// Crée la zone de saisie.
        /// </summary>
        public ExtendedTextBox()
        {
            // Until this assignment runs, CoerceConfiguredProperty sees a null helper and returns
            // values unchanged, so coercions triggered during base construction are not lost.
            _configuratorHelper = new InternalTextBoxValuesConfiguratorHelper(this);
            // Data context changes are forwarded to the helper only after defaults have been
            // informed; see OnDataContextChangedInternal.
            DataContextChanged += OnDataContextChangedInternal;
            // Every paste goes through OnPasting, which can rewrite the pasted data or cancel the
            // paste before the text changes.
            DataObject.AddPastingHandler(this, OnPasting);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Type du texte saisi ; il fixe les caractères acceptés.
        /// </summary>
        public TextType TextType
        {
            // The stored value is whatever the configurator helper's CoerceProperty returns for
            // this property once the helper exists, not necessarily the value that was set.
            get { return (TextType)GetValue(TextTypeProperty); }
            set { SetValue(TextTypeProperty, value); }
        }

        /// <summary>
        /// Format d'affichage de la valeur.
        /// </summary>
        public string FormatText
        {
            get { return (string)GetValue(FormatTextProperty); }
            set { SetValue(FormatTextProperty, value); }
        }

        /// <summary>
        /// Format de la valeur en cours de saisie.
        /// </summary>
        public string InputFormatText
        {
            get { return (string)GetValue(InputFormatTextProperty); }
            set { SetValue(InputFormatTextProperty, value); }
        }

        /// <summary>
        /// Fournisseur de format de la valeur.
        /// </summary>
        public IFormatProvider FormatProvider
        {
            get { return (IFormatProvider)GetValue(FormatProviderProperty); }
            set { SetValue(FormatProviderProperty, value); }
        }

        /// <summary>
        /// Indique que la partie décimale ne dépasse pas la longueur du format.
        /// </summary>
        public bool FixedDecimal
        {
            get { return (bool)GetValue(FixedDecimalProperty); }
            set { SetValue(FixedDecimalProperty, value); }
        }

        /// <summary>
        /// Indique que la partie entière ne dépasse pas la longueur du format.
        /// </summary>
        public bool FixedInteger
        {
            get { return (bool)GetValue(FixedIntegerProperty); }
            set { SetValue(FixedIntegerProperty, value); }
        }

        /// <summary>
        /// Caractères autorisés ou interdits selon <see cref="FilterCharMode"/>.
        /// </summary>
        public string FilterChar
        {
            get { return (string)GetValue(FilterCharProperty); }
            set { SetValue(FilterCharProperty, value); }
        }

        /// <summary>
        /// Indique si <see cref="FilterChar"/> liste les caractères autorisés ou interdits.
        /// </summary>
        public FilterCharMode FilterCharMode
        {
            get { return (FilterCharMode)GetValue(FilterCharModeProperty); }
            set { SetValue(FilterCharModeProperty, value); }
        }

        /// <summary>
        /// Pas d'incrément des boutons de défilement.
        /// </summary>
        public double SpinButtonsStep
        {
            get { return (double)GetValue(SpinButtonsStepProperty); }
            set { SetValue(SpinButtonsStepProperty, value); }
        }

        /// <summary>
        /// Valeur minimale atteinte par les boutons de défilement (aucune si null).
        /// </summary>
        public object SpinButtonsMinValue
        {
            get { return GetValue(SpinButtonsMinValueProperty); }
            set { SetValue(SpinButtonsMinValueProperty, value); }
        }

        /// <summary>
        /// Valeur maximale atteinte par les boutons de défilement (aucune si null).
        /// </summary>
        public object SpinButtonsMaxValue
        {
            get { return GetValue(SpinButtonsMaxValueProperty); }
            set { SetValue(SpinButtonsMaxValueProperty, value); }
        }

        /// <summary>
        /// Indique que seuls les caractères numériques d'un texte collé sont gardés.
        /// </summary>
        public bool PasteOnlyNumericCharacters
        {
            get { return (bool)GetValue(PasteOnlyNumericCharactersProperty); }
            set { SetValue(PasteOnlyNumericCharactersProperty, value); }
        }

        /// <summary>
        /// Masque de saisie (syntaxe de <see cref="MaskedTextProvider"/>).
        /// </summary>
        public string Mask
        {
            get { return (string)GetValue(MaskProperty); }
            set { SetValue(MaskProperty, value); }
        }

        /// <summary>
        /// Fournisseur du masque de saisie, null sans masque.
        /// </summary>
        public MaskedTextProvider MaskProvider
        {
            // Rebuilt by OnMaskChanged on each Mask change, with the culture current at that
            // moment.
            get { return _maskProvider; }
        }

        /// <summary>
        /// Caractère affiché à la place de chaque caractère d'un mot de passe ; '\0' pour une saisie en clair.
        /// </summary>
        public char PasswordChar
        {
            // Changing it runs OnPasswordChanged, which redraws Text from PasswordValue only when
            // the new character is not '\0'.
            get { return (char)GetValue(PasswordCharProperty); }
            set { SetValue(PasswordCharProperty, value); }
        }

        /// <summary>
        /// Valeur réelle d'une saisie masquée par <see cref="PasswordChar"/>.
        /// </summary>
        public string PasswordValue
        {
            // Binds two-way by default; in masked mode it is also the property whose binding the
            // configurator reads, see BindinExpressionProperty.
            get { return (string)GetValue(PasswordValueProperty); }
            set { SetValue(PasswordValueProperty, value); }
        }

        /// <summary>
        /// Boutons présentés par la zone de saisie.
        /// </summary>
        public ButtonKinds ButtonKinds
        {
            get { return (ButtonKinds)GetValue(ButtonKindsProperty); }
            set { SetValue(ButtonKindsProperty, value); }
        }

        /// <summary>
        /// Commande exécutée par le bouton de complément.
        /// </summary>
        public ICommand ComplementCommand
        {
            get { return (ICommand)GetValue(ComplementCommandProperty); }
            set { SetValue(ComplementCommandProperty, value); }
        }

        /// <summary>
        /// Indique que tout le texte est sélectionné à la prise du focus.
        /// </summary>
        public bool SelectAllOnFocus
        {
            get { return (bool)GetValue(SelectAllOnFocusProperty); }
            set { SetValue(SelectAllOnFocusProperty, value); }
        }

        /// <summary>
        /// Délai après la dernière frappe au bout duquel le texte est transmis à sa source ; nul
        /// pour la transmission habituelle.
        /// </summary>
        public TimeSpan DelayProcessing
        {
            // OnTextChanged only starts the delay timer when this is strictly above zero, so zero
            // or a negative span leaves the binding's own update behaviour alone.
            get { return (TimeSpan)GetValue(DelayProcessingProperty); }
            set { SetValue(DelayProcessingProperty, value); }
        }

        /// <summary>
        /// Texte d'aide présenté par la zone vide.
        /// </summary>
        public string AccessText
        {
            get { return (string)GetValue(AccessTextProperty); }
            set { SetValue(AccessTextProperty, value); }
        }

        /// <summary>
        /// Format en vigueur : celui de saisie pendant l'édition s'il est donné, sinon celui d'affichage.
        /// </summary>
        internal string FormatTextInternal
        {
            get
            {
                // Example: with InputFormatText "0.00" and FormatText "#,##0.00", this returns
                // "0.00" while focus is inside the box and "#,##0.00" otherwise; an empty input
                // format always falls back to FormatText. The fixed-length check uses this, so its
                // limits can change when focus moves.
                string inputFormat = InputFormatText;
                if (IsKeyboardFocusWithin && !string.IsNullOrEmpty(inputFormat))
                {
                    return inputFormat;
                }
                return FormatText;
            }
        }

        /// <summary>
        /// Levé par le bouton de complément.
        /// </summary>
        public event RoutedEventHandler ComplementButtonClick
        {
            add { AddHandler(ComplementButtonClickEvent, value); }
            remove { RemoveHandler(ComplementButtonClickEvent, value); }
        }

        #endregion

        #region IExtendedTextBoxBase

        bool IExtendedTextBoxBase.AcceptReturn
        {
            get { return AcceptsReturn; }
        }

        int IExtendedTextBoxBase.TextLength
        {
            // A null Text counts as length 0 rather than failing.
            get { return Text == null ? 0 : Text.Length; }
        }

        #endregion

        #region IInternalElementValuesConfigurator

        DependencyProperty IInternalElementValuesConfigurator.BindinExpressionProperty
        {
            // In masked mode Text holds only masking characters, so the real value and its binding
            // live on PasswordValue.
            get { return PasswordChar != '\0' ? PasswordValueProperty : TextProperty; }
        }

        IEnumerable<DependencyProperty> IInternalElementValuesConfigurator.EvaluatedProperties
        {
            // The array is static, so every instance reports the same fourteen properties.
            get { return _evaluatedProperties; }
        }

        bool IInternalElementValuesConfigurator.IsDefaultPropertiesInformed
        {
            // Read by OnDataContextChangedInternal; while false, data context changes are not
            // passed to the helper.
            get { return _isDefaultPropertiesInformed; }
            set { _isDefaultPropertiesInformed = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Renseigne les valeurs par défaut (type, format, longueur...) à partir du descripteur de
        /// la propriété liée ; différé à la fin du chargement si demandé.
        /// </summary>
        public void SetDefaultProperties(bool hasDelayedAssignment)
        {
            // The cast reaches the explicit interface member, so the binding read is the one on
            // PasswordValue in masked mode and on Text otherwise.
            IInternalElementValuesConfigurator configurator = this;
            _configuratorHelper.SetDefaultProperties(GetBindingExpression(configurator.BindinExpressionProperty), hasDelayedAssignment);
        }

        /// <summary>
        /// Indique si le texte donné respecte le type, le filtre, la longueur et le format de la zone.
        /// </summary>
        public bool IsTextComplyingWithFormat(string text)
        {
            // Empty or null text always complies, so clearing the box is never blocked by type,
            // filter or format.
            if (string.IsNullOrEmpty(text))
            {
                return true;
            }

            // MaxLength 0 means no limit; above zero, a longer text is refused before any parsing.
            if (MaxLength > 0 && text.Length > MaxLength)
            {
                return false;
            }

            // Every character must pass the filter; a single refused character rejects the whole
            // text.
            foreach (char c in text)
            {
                if (!IsCharAllowedByFilter(c))
                {
                    return false;
                }
            }

            // Only the decimal branch uses this, to recognise the decimal separator typed alone.
            NumberFormatInfo numberFormat = CultureInfo.CurrentCulture.NumberFormat;
            switch (TextType)
            {
                case TextType.Integer:
                    {
                        // When NumberFormatTextHelper.TextIsJustASign accepts the text it passes
                        // without parsing, so an entry that has only begun is not refused.
                        if (NumberFormatTextHelper.TextIsJustASign(text))
                        {
                            return true;
                        }
                        long integerValue;
                        // Leading sign and group separators are allowed but no decimal point: in
                        // en-US "-1,234" passes and "1.5" fails; a value outside the long range
                        // also fails, because TryParse returns false on overflow.
                        if (!long.TryParse(text, NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out integerValue))
                        {
                            return false;
                        }
                        return IsComplyingWithFixedLengths(text);
                    }
                case TextType.Decimal:
                case TextType.Double:
                    {
                        if (NumberFormatTextHelper.TextIsJustASign(text))
                        {
                            return true;
                        }
                        // A single leading sign is stripped only for the next test, so in en-US
                        // both "." and "-." pass as entries still being typed.
                        string withoutSign = (text[0] == '-' || text[0] == '+') ? text.Substring(1) : text;
                        if (withoutSign == numberFormat.NumberDecimalSeparator)
                        {
                            return true;
                        }
                        decimal decimalValue;
                        // Decimal and Double are both parsed as decimal with NumberStyles.Number,
                        // which has no exponent flag, so "1e5" is refused; a value outside the
                        // decimal range also fails.
                        if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out decimalValue))
                        {
                            return false;
                        }
                        return IsComplyingWithFixedLengths(text);
                    }
                case TextType.Date:
                case TextType.Time:
                    {
                        DateTimeFormatInfo dateFormat = CultureInfo.CurrentCulture.DateTimeFormat;
                        // Dates and times are not parsed here, only screened by character: digits,
                        // white space and the culture's date and time separators pass, so in en-US
                        // "12/3" passes while "12a" fails.
                        foreach (char c in text)
                        {
                            if (!char.IsDigit(c) && !char.IsWhiteSpace(c) && dateFormat.DateSeparator.IndexOf(c) < 0 && dateFormat.TimeSeparator.IndexOf(c) < 0)
                            {
                                return false;
                            }
                        }
                        return true;
                    }
                // Other text types only need to pass the length and filter checks above.
                default:
                    return true;
            }
        }

        /// <summary>
        /// Lève l'événement du bouton de complément puis, s'il n'est pas traité, exécute la commande de complément.
        /// </summary>
        protected internal virtual void OnComplementButtonClick()
        {
            // The routed event goes first; a handler that sets Handled stops the command from
            // running.
            RoutedEventArgs args = new RoutedEventArgs(ComplementButtonClickEvent, this);
            RaiseEvent(args);
            ICommand command = ComplementCommand;
            // The command runs only if it is set and CanExecute(null) is true; it always receives
            // a null parameter.
            if (!args.Handled && command != null && command.CanExecute(null))
            {
                command.Execute(null);
            }
        }

        /// <summary>
        /// Action qui remplace la variation de la valeur par les boutons de défilement (celle d'une colonne qui gère son incrément).
        /// </summary>
        internal Action<GradualAction> SpinHandler { get; set; }

        /// <summary>
        /// Fait varier la valeur numérique d'un pas (positif ou négatif), dans les bornes des boutons de défilement.
        /// </summary>
        protected internal virtual void Spin(int direction)
        {
            // A set SpinHandler takes over completely, ahead of the read-only and type checks; a
            // positive direction maps to Increment, zero or negative to Decrement.
            if (SpinHandler != null)
            {
                SpinHandler(direction > 0 ? GradualAction.Increment : GradualAction.Decrement);
                return;
            }
            // Read-only boxes and non-numeric text types ignore spinning.
            if (IsReadOnly || !TextTypeHelper.IsNumber(TextType))
            {
                return;
            }

            decimal value;
            // Empty or unparseable text starts from 0, so the first step from a blank box gives
            // plus or minus the step.
            if (!decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
            {
                value = 0m;
            }
            // Example: Text "4.5", step 1, direction -1 gives 3.5; with SpinButtonsMinValue 4 the
            // clamp below raises it to 4. A step of NaN or outside the decimal range makes this
            // cast throw OverflowException.
            value += direction * (decimal)SpinButtonsStep;
            // The bounds are stored as object and converted with the current culture at each
            // comparison, so numbers and numeric strings both work as bounds; a null bound means
            // no limit on that side.
            if (SpinButtonsMinValue != null && value < Convert.ToDecimal(SpinButtonsMinValue, CultureInfo.CurrentCulture))
            {
                value = Convert.ToDecimal(SpinButtonsMinValue, CultureInfo.CurrentCulture);
            }
            if (SpinButtonsMaxValue != null && value > Convert.ToDecimal(SpinButtonsMaxValue, CultureInfo.CurrentCulture))
            {
                value = Convert.ToDecimal(SpinButtonsMaxValue, CultureInfo.CurrentCulture);
            }

            string text = value.ToString(CultureInfo.CurrentCulture);
            // The new value goes through the same validation as typed text; if, for example, a
            // fixed decimal length refuses it, Text stays as it was.
            if (IsTextComplyingWithFormat(text))
            {
                // Set before Text changes so OnTextChanged treats the step as a user edit and
                // restarts the delay timer.
                _textChangedByUser = true;
                Text = text;
                CaretIndex = text.Length;
            }
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // Selection and action are recorded before any handling, so they describe the state
            // before this key changes the text; _action holds the key name, such as "Back".
            _selectionStartBeforeCoerce = SelectionStart;
            _selectionLengthBeforeCoerce = SelectionLength;
            _action = e.Key.ToString();

            // Runs ahead of the spin and password handling, both of which skip the key if it is
            // already marked handled.
            ExtendedTextBoxBaseHelper.MoveCaretToEndText(this, e);

            // Up and Down only spin when spin buttons are shown and no modifier is held, so
            // Shift+Up keeps its normal TextBox behaviour.
            if (!e.Handled && (ButtonKinds & ButtonKinds.SpinButtons) == ButtonKinds.SpinButtons && e.KeyboardDevice.Modifiers == ModifierKeys.None)
            {
                if (e.Key == Key.Up)
                {
                    Spin(1);
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    Spin(-1);
                    e.Handled = true;
                }
            }

            // Text shows only masking characters, so Back and Delete must edit PasswordValue
            // directly; the base TextBox would otherwise change the masking text alone.
            if (!e.Handled && PasswordChar != '\0' && !IsReadOnly && (e.Key == Key.Back || e.Key == Key.Delete))
            {
                string password = PasswordValue ?? string.Empty;
                // Selection is clamped to the password length. Example: PasswordValue "abc", caret
                // at 3, no selection, Back gives start 2 and length 1, so "ab" with the caret at
                // 2.
                int start = Math.Min(SelectionStart, password.Length);
                int length = Math.Min(SelectionLength, password.Length - start);
                if (length == 0)
                {
                    if (e.Key == Key.Back && start > 0)
                    {
                        start--;
                        length = 1;
                    }
                    else if (e.Key == Key.Delete && start < password.Length)
                    {
                        length = 1;
                    }
                }
                if (length > 0)
                {
                    EditPassword(password.Remove(start, length), start);
                }
                // Marked handled even when nothing was removed, so the base TextBox never edits
                // the masking text on its own.
                e.Handled = true;
            }

            base.OnPreviewKeyDown(e);
        }

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            // Same bookkeeping as in OnPreviewKeyDown, with _action holding the typed text instead
            // of a key name.
            _selectionStartBeforeCoerce = SelectionStart;
            _selectionLengthBeforeCoerce = SelectionLength;
            _action = e.Text;

            // Read-only boxes and empty compositions skip validation and fall through to the base
            // handler.
            if (!IsReadOnly && !string.IsNullOrEmpty(e.Text))
            {
                if (PasswordChar != '\0')
                {
                    string password = PasswordValue ?? string.Empty;
                    int start = Math.Min(SelectionStart, password.Length);
                    int length = Math.Min(SelectionLength, password.Length - start);
                    // Example: PasswordValue "ab", caret at 1, typing "x" gives "axb" with the
                    // caret at 2; the clear password is validated, not the masking text.
                    string proposedPassword = password.Remove(start, length).Insert(start, e.Text);
                    if (IsTextComplyingWithFormat(proposedPassword))
                    {
                        EditPassword(proposedPassword, start + e.Text.Length);
                    }
                    // Always handled in masked mode, valid or not, so typed characters never go
                    // into Text; OnPasswordChanged redraws Text from the new value.
                    e.Handled = true;
                }
                else if (!IsTextComplyingWithFormat(GetProposedText(e.Text)))
                {
                    e.Handled = true;
                }
                else
                {
                    // Only accepted input flags a user edit, so refused characters never start the
                    // delay timer.
                    _textChangedByUser = true;
                }
            }

            base.OnPreviewTextInput(e);
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            // Base handling runs first, so TextChanged subscribers see the change before the timer
            // logic.
            base.OnTextChanged(e);

            // Only edits flagged by typing, pasting, spinning or password editing start the timer;
            // a Text set by a binding or code leaves the flag false.
            if (_textChangedByUser && DelayProcessing > TimeSpan.Zero)
            {
                // Created once on first use, on this control's dispatcher at Input priority.
                if (_delayTimer == null)
                {
                    _delayTimer = new DispatcherTimer(DispatcherPriority.Input, Dispatcher);
                    _delayTimer.Tick += OnDelayTimerTick;
                }
                // Stopping and restarting resets the countdown: with a 500 ms delay and keystrokes
                // at 0, 300 and 600 ms, the source is updated at about 1100 ms.
                _delayTimer.Stop();
                _delayTimer.Interval = DelayProcessing;
                _delayTimer.Start();
            }
            // Cleared after every change, so the flag only ever covers the change that follows its
            // setting.
            _textChangedByUser = false;
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            // Text is selected only when this element itself receives focus, not when focus lands
            // on an element inside it.
            if (SelectAllOnFocus && Equals(e.NewFocus, this))
            {
                SelectAll();
            }
        }

        private string GetProposedText(string input)
        {
            string text = Text ?? string.Empty;
            // Selection is clamped to the current text. Example: Text "1234", selection start 1
            // length 2, input "9" gives "194".
            int start = Math.Min(SelectionStart, text.Length);
            int length = Math.Min(SelectionLength, text.Length - start);
            return text.Remove(start, length).Insert(start, input);
        }

        private bool IsCharAllowedByFilter(char c)
        {
            string filter = FilterChar;
            // An empty or null filter lets every character through.
            if (string.IsNullOrEmpty(filter))
            {
                return true;
            }
            bool listed = filter.IndexOf(c) >= 0;
            // Example: filter "0123456789" in Authorized mode refuses 'a'; filter "-" in the other
            // mode refuses only the minus sign.
            return FilterCharMode == FilterCharMode.Authorized ? listed : !listed;
        }

        private bool IsComplyingWithFixedLengths(string text)
        {
            string format = FormatTextInternal;
            // Lengths are only limited when a format is known and at least one of FixedInteger and
            // FixedDecimal is set.
            if (string.IsNullOrEmpty(format) || (!FixedInteger && !FixedDecimal))
            {
                return true;
            }

            NumberFormatTextHelper helper = new NumberFormatTextHelper(format, text);
            string decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string groupSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
            // Example in en-US: "1,234.567" splits into integer part "1234" once group separators
            // are removed and decimal part "567"; a leading sign stays in the integer part, so
            // "-12" counts three characters.
            int separatorIndex = text.IndexOf(decimalSeparator, StringComparison.CurrentCulture);
            string integerPart = (separatorIndex < 0 ? text : text.Substring(0, separatorIndex)).Replace(groupSeparator, string.Empty);
            string decimalPart = separatorIndex < 0 ? string.Empty : text.Substring(separatorIndex + decimalSeparator.Length);

            // The maximum lengths come from NumberFormatTextHelper built from the format in force,
            // and each part is checked only when its own flag is set.
            if (FixedInteger && integerPart.Length > helper.MaxLengthIntegerPart())
            {
                return false;
            }
            if (FixedDecimal && decimalPart.Length > helper.MaxLengthDecimalPart())
            {
                return false;
            }
            return true;
        }

        private void EditPassword(string password, int caretIndex)
        {
            // The flag is set first because assigning PasswordValue runs OnPasswordChanged, which
            // rewrites Text and so triggers OnTextChanged.
            _textChangedByUser = true;
            PasswordValue = password;
            // Text now holds one masking character per password character, so the caret is clamped
            // to that length.
            CaretIndex = Math.Min(caretIndex, Text == null ? 0 : Text.Length);
        }

        private void OnPasting(object sender, DataObjectPastingEventArgs e)
        {
            // Only Unicode text is inspected; other data returns here and the paste goes ahead
            // unchecked.
            string pasted = e.DataObject.GetData(DataFormats.UnicodeText) as string;
            if (pasted == null)
            {
                return;
            }

            if (PasteOnlyNumericCharacters)
            {
                NumberFormatInfo numberFormat = CultureInfo.CurrentCulture.NumberFormat;
                System.Text.StringBuilder numeric = new System.Text.StringBuilder();
                // Keeps digits, characters of the decimal separator and both signs. Example in
                // en-US: "12 345,6" becomes "123456", since the space and comma are dropped.
                foreach (char c in pasted)
                {
                    if (char.IsDigit(c) || numberFormat.NumberDecimalSeparator.IndexOf(c) >= 0 || c == '-' || c == '+')
                    {
                        numeric.Append(c);
                    }
                }
                // The data object is replaced only when filtering removed something, so the
                // rewritten text is what gets pasted.
                if (numeric.ToString() != pasted)
                {
                    pasted = numeric.ToString();
                    e.DataObject = new DataObject(DataFormats.UnicodeText, pasted);
                }
            }

            // In masked mode every paste is cancelled, since it would insert into the masking
            // text; otherwise the filtered text is validated as it would sit after replacing the
            // selection.
            if (PasswordChar != '\0' || !IsTextComplyingWithFormat(GetProposedText(pasted)))
            {
                e.CancelCommand();
            }
            else
            {
                // An accepted paste counts as a user edit, so the delay timer restarts.
                _textChangedByUser = true;
            }
        }

        private void OnDelayTimerTick(object sender, EventArgs e)
        {
            // Stopped on the first tick, so each burst of edits pushes the source once.
            _delayTimer.Stop();
            // Only the Text binding is pushed, whatever its UpdateSourceTrigger; with no binding
            // on Text nothing happens.
            BindingExpression bindingExpression = GetBindingExpression(TextProperty);
            if (bindingExpression != null)
            {
                bindingExpression.UpdateSource();
            }
        }

        private void OnDataContextChangedInternal(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Before defaults are informed, data context changes are ignored here.
            if (_isDefaultPropertiesInformed)
            {
                _configuratorHelper.OnDataContextChanged(e);
            }
        }

        private static CoerceValueCallback CoerceConfigured(string propertyName)
        {
            // The closure keeps the property name, so one shared method can tell which property it
            // is coercing.
            return (d, baseValue) => CoerceConfiguredProperty(d, propertyName, baseValue);
        }

        private static object CoerceConfiguredProperty(DependencyObject d, string propertyName, object baseValue)
        {
            ExtendedTextBox textBox = (ExtendedTextBox)d;
            // Appelé par le constructeur de base avant que l'assistant n'existe.
            if (textBox._configuratorHelper == null)
            {
                return baseValue;
            }
            // Every name passed to CoerceConfigured, including the inherited MaxLength and
            // CharacterCasing, has a match in _evaluatedProperties.
            DependencyProperty property = Array.Find(_evaluatedProperties, p => p.Name == propertyName);
            return textBox._configuratorHelper.CoerceProperty(property, baseValue);
        }

        private static void OnMaskChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ExtendedTextBox textBox = (ExtendedTextBox)d;
            string mask = e.NewValue as string;
            // A null or empty mask removes the provider; any other mask builds a new one with the
            // current culture.
            textBox._maskProvider = string.IsNullOrEmpty(mask) ? null : new MaskedTextProvider(mask, CultureInfo.CurrentCulture);
        }

        private static void OnPasswordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ExtendedTextBox textBox = (ExtendedTextBox)d;
            // Only in masked mode; Text becomes one PasswordChar per password character, so '*'
            // with "abc" shows "***", and a null password shows an empty text.
            if (textBox.PasswordChar != '\0')
            {
                string password = textBox.PasswordValue ?? string.Empty;
                textBox.Text = new string(textBox.PasswordChar, password.Length);
            }
        }

        #endregion

        #region Instance variables

        /// <summary>
        /// Static fields initialise in textual order, and this array comes after the registrations
        /// above, so its entries are already set when it is built.
        /// </summary>
        private static readonly DependencyProperty[] _evaluatedProperties =
        {
            TextTypeProperty, MaxLengthProperty, CharacterCasingProperty, FilterCharProperty, FilterCharModeProperty,
            FormatTextProperty, FormatProviderProperty, InputFormatTextProperty, FixedDecimalProperty, FixedIntegerProperty,
            SpinButtonsStepProperty, SpinButtonsMinValueProperty, SpinButtonsMaxValueProperty, PasteOnlyNumericCharactersProperty
        };

        /// <summary>
        /// Assigned in the instance constructor; it is null only while the base constructor runs.
        /// </summary>
        private readonly InternalTextBoxValuesConfiguratorHelper _configuratorHelper;
        private bool _isDefaultPropertiesInformed;
        private MaskedTextProvider _maskProvider;
        /// <summary>
        /// Created on the first delayed edit and reused afterwards.
        /// </summary>
        private DispatcherTimer _delayTimer;

        /// <summary>
        /// Written by both preview handlers with the key name or typed text; empty until the first
        /// input.
        /// </summary>
        internal string _action = string.Empty;
        /// <summary>
        /// Set just before a user edit changes the text and cleared by OnTextChanged after each
        /// change.
        /// </summary>
        internal bool _textChangedByUser;
        /// <summary>
        /// Selection start and length as they were before the current input, recorded by the
        /// preview handlers; -1 until the first key or text input.
        /// </summary>
        internal int _selectionStartBeforeCoerce = -1;
        internal int _selectionLengthBeforeCoerce = -1;

        #endregion
    }
}
