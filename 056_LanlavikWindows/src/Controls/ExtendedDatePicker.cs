using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using DatePickerTextBox = Microsoft.Windows.Controls.Primitives.DatePickerTextBox;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Sélecteur de date de la suite : zone de saisie masquée (<see cref="DatePickerTextBox"/>), bouton
    /// du calendrier, bouton de liste et défilement jour par jour selon <see cref="ButtonKinds"/>.
    /// Le texte saisi n'est reporté sur la date qu'à la validation (Entrée, perte du focus) ou par
    /// le comportement de liaison.
    /// </summary>
    public class ExtendedDatePicker : Microsoft.Windows.Controls.DatePicker
    {
        #region Dependency properties

        /// <summary>
        /// Identifie la propriété <see cref="ButtonKinds"/>.
        /// </summary>
        public static readonly DependencyProperty ButtonKindsProperty =
            DependencyProperty.Register("ButtonKinds", typeof(ButtonKinds), typeof(ExtendedDatePicker), new FrameworkPropertyMetadata(ButtonKinds.None));

        /// <summary>
        /// Identifie l'événement <see cref="ListButtonClick"/>.
        /// </summary>
        public static readonly RoutedEvent ListButtonClickEvent =
            EventManager.RegisterRoutedEvent("ListButtonClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ExtendedDatePicker));

        #endregion

        #region Fields

        private DatePickerTextBox _textBox;
        private MaskedTextProvider _dateMaskProvider;
        private bool _isUpdatingText;

        #endregion

        #region Constructors

        static ExtendedDatePicker()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ExtendedDatePicker), new FrameworkPropertyMetadata(typeof(ExtendedDatePicker)));
            TemplateProperty.OverrideMetadata(typeof(ExtendedDatePicker), new FrameworkPropertyMetadata(CreateDefaultTemplate()));
            TextProperty.OverrideMetadata(typeof(ExtendedDatePicker), new FrameworkPropertyMetadata(OnBaseTextChanged));
        }

        /// <summary>
        /// Crée un sélecteur de date.
        /// </summary>
        public ExtendedDatePicker()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Boutons affichés à côté de la zone de saisie (liste, défilement).
        /// </summary>
        public ButtonKinds ButtonKinds
        {
            get { return (ButtonKinds)GetValue(ButtonKindsProperty); }
            set { SetValue(ButtonKindsProperty, value); }
        }

        /// <summary>
        /// Zone de saisie du modèle ; null tant que le modèle n'est pas appliqué.
        /// </summary>
        public DatePickerTextBox TextBox
        {
            get { return _textBox; }
        }

        /// <summary>
        /// Calendrier déroulant du sélecteur.
        /// </summary>
        public System.Windows.Controls.Calendar Calendar
        {
            get { return Microsoft.Windows.Controls.ToolkitInternals.Get<System.Windows.Controls.Calendar>(this, "_calendar"); }
        }

        /// <summary>
        /// Masque de saisie d'une date courte de la culture courante (ex. 00/00/0000).
        /// </summary>
        public MaskedTextProvider DateMaskProvider
        {
            get
            {
                if (_dateMaskProvider == null)
                {
                    _dateMaskProvider = new MaskedTextProvider(GetDateMask(CultureInfo.CurrentCulture), CultureInfo.CurrentCulture);
                }
                return _dateMaskProvider;
            }
        }

        /// <summary>
        /// Texte affiché par la zone de saisie ; l'affecter ne modifie pas la date sélectionnée.
        /// </summary>
        public new string Text
        {
            get { return _textBox != null ? _textBox.Text : base.Text; }
            set
            {
                if (_textBox != null)
                {
                    _textBox.Text = value;
                }
                else
                {
                    base.Text = value;
                }
            }
        }

        /// <summary>
        /// Indique si la date sélectionnée est vide ou comprise entre les dates d'affichage extrêmes.
        /// </summary>
        public bool IsDateWithinSpinButtonsRange
        {
            get
            {
                DateTime? date = SelectedDate;
                if (!date.HasValue)
                {
                    return true;
                }
                return (!DisplayDateStart.HasValue || date.Value.Date >= DisplayDateStart.Value.Date)
                    && (!DisplayDateEnd.HasValue || date.Value.Date <= DisplayDateEnd.Value.Date);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Levé par le bouton de liste.
        /// </summary>
        public event RoutedEventHandler ListButtonClick
        {
            add { AddHandler(ListButtonClickEvent, value); }
            remove { RemoveHandler(ListButtonClickEvent, value); }
        }

        /// <summary>
        /// Levé avant d'avancer la date d'un jour ; Handled annule le défilement.
        /// </summary>
        public event EventHandler<PreviewSpinButtonClickEventArgs> PreviewIncrementButtonClickEvent;

        /// <summary>
        /// Levé avant de reculer la date d'un jour ; Handled annule le défilement.
        /// </summary>
        public event EventHandler<PreviewSpinButtonClickEventArgs> PreviewDecrementButtonClickEvent;

        #endregion

        #region Methods

        /// <summary>
        /// Indique si l'élément est le sélecteur lui-même, un de ses descendants ou un élément de son calendrier déroulant.
        /// </summary>
        public static bool IsChildOfDatePicker(DependencyObject element, ExtendedDatePicker datePicker)
        {
            if (datePicker == null)
            {
                return false;
            }
            DependencyObject current = element;
            while (current != null)
            {
                if (ReferenceEquals(current, datePicker) || ReferenceEquals(current, datePicker.Calendar))
                {
                    return true;
                }
                DependencyObject parent = (current is Visual || current is System.Windows.Media.Media3D.Visual3D) ? VisualTreeHelper.GetParent(current) : null;
                if (parent == null)
                {
                    parent = LogicalTreeHelper.GetParent(current);
                }
                if (parent == null)
                {
                    FrameworkElement fe = current as FrameworkElement;
                    parent = fe != null ? fe.TemplatedParent : null;
                }
                current = parent;
            }
            return false;
        }

        public override void OnApplyTemplate()
        {
            if (_textBox != null)
            {
                _textBox.PreviewKeyDown -= TextBox_PreviewKeyDown;
                _textBox.LostKeyboardFocus -= TextBox_LostKeyboardFocus;
            }
            base.OnApplyTemplate();

            _textBox = GetTemplateChild("PART_TextBox") as DatePickerTextBox;
            if (_textBox != null)
            {
                _textBox.Mask = GetDateMask(CultureInfo.CurrentCulture);
                _textBox.Text = base.Text;
                _textBox.PreviewKeyDown += TextBox_PreviewKeyDown;
                _textBox.LostKeyboardFocus += TextBox_LostKeyboardFocus;
            }
            Popup popup = GetTemplateChild("PART_Popup") as Popup;
            if (popup != null)
            {
                popup.PlacementTarget = (UIElement)_textBox ?? this;
            }
            ButtonBase listButton = GetTemplateChild("PART_ListButton") as ButtonBase;
            if (listButton != null)
            {
                listButton.Click += ListButton_Click;
            }
        }

        /// <summary>
        /// Le focus reçu par le sélecteur passe à sa zone de saisie.
        /// </summary>
        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            if (ReferenceEquals(e.NewFocus, this) && _textBox != null)
            {
                _textBox.Focus();
            }
        }

        /// <summary>
        /// Haut et Bas font défiler la date d'un jour quand les boutons de défilement sont demandés.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (!e.Handled && (ButtonKinds & ButtonKinds.SpinButtons) == ButtonKinds.SpinButtons
                && e.KeyboardDevice.Modifiers == ModifierKeys.None && (e.Key == Key.Up || e.Key == Key.Down))
            {
                Spin(e.Key == Key.Up ? 1 : -1);
                e.Handled = true;
            }
            base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// Avance ou recule la date sélectionnée (ou la date du jour si aucune) d'un jour, sauf si
        /// l'événement préalable est traité.
        /// </summary>
        protected virtual void Spin(int direction)
        {
            if (!IsEnabled)
            {
                return;
            }
            PreviewSpinButtonClickEventArgs args = new PreviewSpinButtonClickEventArgs();
            EventHandler<PreviewSpinButtonClickEventArgs> handler = direction > 0 ? PreviewIncrementButtonClickEvent : PreviewDecrementButtonClickEvent;
            if (handler != null)
            {
                handler(this, args);
            }
            if (args.Handled)
            {
                return;
            }
            DateTime date = (SelectedDate ?? DateTime.Today).AddDays(direction);
            if ((DisplayDateStart.HasValue && date < DisplayDateStart.Value.Date) || (DisplayDateEnd.HasValue && date > DisplayDateEnd.Value.Date))
            {
                return;
            }
            SelectedDate = date;
        }

        private void ListButton_Click(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(ListButtonClickEvent, _textBox ?? (object)this));
        }

        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Handled && e.Key == Key.Enter && e.KeyboardDevice.Modifiers == ModifierKeys.None)
            {
                CommitText();
            }
        }

        private void TextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            DependencyObject newFocus = e.NewFocus as DependencyObject;
            if (newFocus == null || !IsChildOfDatePicker(newFocus, this))
            {
                CommitText();
            }
        }

        /// <summary>
        /// Reporte le texte saisi sur la date : le sélecteur de base l'analyse ; un texte vide ou
        /// réduit au masque efface la date.
        /// </summary>
        private void CommitText()
        {
            if (_textBox == null || _textBox.Text == base.Text)
            {
                return;
            }
            MaskedTextProvider emptyMask = (MaskedTextProvider)DateMaskProvider.Clone();
            emptyMask.Set(string.Empty);
            string text = _textBox.Text;
            if (string.IsNullOrEmpty(text) || text == emptyMask.ToString())
            {
                SelectedDate = null;
                _textBox.Text = string.Empty;
            }
            else
            {
                base.Text = text;
            }
        }

        /// <summary>
        /// Le texte que le sélecteur de base déduit de la date est recopié dans la zone de saisie.
        /// </summary>
        private static void OnBaseTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ExtendedDatePicker datePicker = (ExtendedDatePicker)d;
            if (datePicker._textBox != null && !datePicker._isUpdatingText)
            {
                datePicker._isUpdatingText = true;
                try
                {
                    datePicker._textBox.Text = (string)e.NewValue;
                }
                finally
                {
                    datePicker._isUpdatingText = false;
                }
            }
        }

        /// <summary>
        /// Masque d'une date courte : deux chiffres par jour et par mois, quatre (ou deux) par année,
        /// séparateurs de la culture.
        /// </summary>
        private static string GetDateMask(CultureInfo culture)
        {
            string pattern = culture.DateTimeFormat.ShortDatePattern;
            StringBuilder mask = new StringBuilder();
            int i = 0;
            while (i < pattern.Length)
            {
                char c = pattern[i];
                int count = 1;
                while (i + count < pattern.Length && pattern[i + count] == c)
                {
                    count++;
                }
                switch (c)
                {
                    case 'd':
                    case 'M':
                        mask.Append("00");
                        break;
                    case 'y':
                        mask.Append(count <= 2 ? "00" : "0000");
                        break;
                    case '/':
                        mask.Append('/');
                        break;
                    default:
                        for (int n = 0; n < count; n++)
                        {
                            mask.Append('\\').Append(c);
                        }
                        break;
                }
                i += count;
            }
            return mask.ToString();
        }

        /// <summary>
        /// Modèle par défaut : zone de saisie, bouton du calendrier, bouton de liste et calendrier déroulant.
        /// </summary>
        private static ControlTemplate CreateDefaultTemplate()
        {
            FrameworkElementFactory root = new FrameworkElementFactory(typeof(Grid), "PART_Root");
            FrameworkElementFactory column0 = new FrameworkElementFactory(typeof(ColumnDefinition));
            column0.SetValue(ColumnDefinition.WidthProperty, new GridLength(1, GridUnitType.Star));
            FrameworkElementFactory column1 = new FrameworkElementFactory(typeof(ColumnDefinition));
            column1.SetValue(ColumnDefinition.WidthProperty, GridLength.Auto);
            FrameworkElementFactory column2 = new FrameworkElementFactory(typeof(ColumnDefinition));
            column2.SetValue(ColumnDefinition.WidthProperty, GridLength.Auto);
            root.AppendChild(column0);
            root.AppendChild(column1);
            root.AppendChild(column2);

            FrameworkElementFactory textBox = new FrameworkElementFactory(typeof(DatePickerTextBox), "PART_TextBox");
            textBox.SetValue(Grid.ColumnProperty, 0);
            textBox.SetValue(Control.FocusableProperty, true);
            textBox.SetBinding(UIElement.IsEnabledProperty, new Binding("IsEnabled") { RelativeSource = RelativeSource.TemplatedParent });
            root.AppendChild(textBox);

            FrameworkElementFactory button = new FrameworkElementFactory(typeof(Button), "PART_Button");
            button.SetValue(Grid.ColumnProperty, 1);
            button.SetValue(UIElement.FocusableProperty, false);
            button.SetValue(ContentControl.ContentProperty, "...");
            root.AppendChild(button);

            FrameworkElementFactory listButton = new FrameworkElementFactory(typeof(Button), "PART_ListButton");
            listButton.SetValue(Grid.ColumnProperty, 2);
            listButton.SetValue(UIElement.FocusableProperty, false);
            listButton.SetValue(ContentControl.ContentProperty, "\u25BE");
            listButton.SetBinding(UIElement.VisibilityProperty, new Binding("ButtonKinds")
            {
                RelativeSource = RelativeSource.TemplatedParent,
                Converter = new ButtonKindsToVisibilityConverter(),
                ConverterParameter = ButtonKinds.List
            });
            root.AppendChild(listButton);

            FrameworkElementFactory popup = new FrameworkElementFactory(typeof(Popup), "PART_Popup");
            popup.SetValue(Popup.PlacementProperty, PlacementMode.Bottom);
            popup.SetValue(Popup.StaysOpenProperty, false);
            root.AppendChild(popup);

            return new ControlTemplate(typeof(ExtendedDatePicker)) { VisualTree = root };
        }

        #endregion
    }
}
