/*
 * A two-button spin control that receives increment and decrement requests from three sources: its
 * template's buttons, the IncrementCommand and DecrementCommand, and Ctrl key bindings set up in
 * the constructor. Each source ends in RaiseIncrementButtonClick or RaiseDecrementButtonClick.
 * These raise a tunnelling preview event and then, unless a handler marks it handled, the bubbling
 * click event. The control holds no numeric value of its own. A CornerRadius change is split into
 * separate radii for the top and bottom buttons.
 */
namespace Lanlavik.Windows.Controls
{
    using System.Globalization;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using Lanlavik.Windows.Input;
    using Lanlavik.Windows.Themes;

    /// <summary>
    /// Represents a control that consists of two buttons resembling the up and down arrows.
    /// </summary>
    public class SpinButtons : Control
    {
        #region private fields
        /// <summary>
        /// Template parts found in OnApplyTemplate; they stay null when the template has no element
        /// of that name or it is not a ButtonBase.
        /// </summary>
        private ButtonBase _decrementButton;
        private ButtonBase _incrementButton;
        #endregion

        #region static ctor
        static SpinButtons()
        {
            // Interval defaults to 1.0; Interval_ValidateValue rejects zero, negatives and NaN, so
            // SetValue with such a value throws ArgumentException and the old value stays.
            IntervalProperty = DependencyProperty.Register("Interval", typeof(double), typeof(SpinButtons), new FrameworkPropertyMetadata(1.0), Interval_ValidateValue);
            IsDecrementEnabledProperty = DependencyProperty.Register("IsDecrementEnabled", typeof(bool), typeof(SpinButtons), new UIPropertyMetadata(true));
            IsIncrementEnabledProperty = DependencyProperty.Register("IsIncrementEnabled", typeof(bool), typeof(SpinButtons), new UIPropertyMetadata(true));
            // The callback runs only when CornerRadius actually changes, not for this theme
            // default, so the top and bottom radii start from their own theme defaults rather than
            // from a split of this one.
            CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(SpinButtons), new UIPropertyMetadata(ThemeHelper.FindResource("CornerRadius13"), new PropertyChangedCallback(CornerRadiusPropertyChanged)));
            TopButtonCornerRadiusProperty = DependencyProperty.Register("TopButtonCornerRadius", typeof(CornerRadius), typeof(SpinButtons), new UIPropertyMetadata(ThemeHelper.FindResource("CornerRadius15")));
            BottomButtonCornerRadiusProperty = DependencyProperty.Register("BottomButtonCornerRadius", typeof(CornerRadius), typeof(SpinButtons), new UIPropertyMetadata(ThemeHelper.FindResource("CornerRadius16")));

            // Each click produces a pair of events: the Preview event tunnels from the root down
            // to this control, then the plain event bubbles up, and a preview handler can stop the
            // second by setting Handled.
            PreviewDecrementButtonClickEvent = EventManager.RegisterRoutedEvent("PreviewDecrementButtonClick", RoutingStrategy.Tunnel, typeof(RoutedEventHandler), typeof(SpinButtons));
            DecrementButtonClickEvent = EventManager.RegisterRoutedEvent("DecrementButtonClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SpinButtons));
            PreviewIncrementButtonClickEvent = EventManager.RegisterRoutedEvent("PreviewIncrementButtonClick", RoutingStrategy.Tunnel, typeof(RoutedEventHandler), typeof(SpinButtons));
            IncrementButtonClickEvent = EventManager.RegisterRoutedEvent("IncrementButtonClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SpinButtons));

            // Points the default style key at this type so the theme style for SpinButtons
            // supplies the template; OnApplyTemplate then looks in it for parts named
            // IncrementButton and DecrementButton.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SpinButtons), new FrameworkPropertyMetadata(typeof(SpinButtons)));
        }
        #endregion

        #region public constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="SpinButtons"/> class.
        /// </summary>
        public SpinButtons()
        {
            // Bindings sit in this control's InputBindings, so the Ctrl shortcuts act only while
            // keyboard focus is on or inside it; reading the command properties here creates the
            // commands.
            InputBindings.Add(new KeyBinding(IncrementCommand, System.Windows.Input.Key.Add, System.Windows.Input.ModifierKeys.Control));
            InputBindings.Add(new KeyBinding(IncrementCommand, System.Windows.Input.Key.OemPlus, System.Windows.Input.ModifierKeys.Control));
            InputBindings.Add(new KeyBinding(DecrementCommand, System.Windows.Input.Key.Subtract, System.Windows.Input.ModifierKeys.Control));
            // The culture is read once, when the control is built: under fr-FR, Ctrl+D6 is bound
            // to decrement in place of Ctrl+OemMinus, and a later culture change does not rebind.
            if (CultureInfo.CurrentCulture.Name == "fr-FR")
            {
                InputBindings.Add(new KeyBinding(DecrementCommand, System.Windows.Input.Key.D6, System.Windows.Input.ModifierKeys.Control));
            }
            else
            {
                InputBindings.Add(new KeyBinding(DecrementCommand, System.Windows.Input.Key.OemMinus, System.Windows.Input.ModifierKeys.Control));
            }
        }
        #endregion

        #region IntervalProperty
        /// <summary>
        /// Identifies the <see cref="Interval"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IntervalProperty;
        /// <summary>
        /// Internal access to the template parts; null until a template with those parts has been
        /// applied.
        /// </summary>
        internal ButtonBase DecrementButton
        {
            get { return _decrementButton; }
        }

        internal ButtonBase IncrementButton
        {
            get { return _incrementButton; }
        }
        /// <summary>
        /// Gets or sets the interval value.
        /// </summary>
        /// <value>The interval value.</value>
        public double Interval
        {
            get { return (double)GetValue(IntervalProperty); }
            set { SetValue(IntervalProperty, value); }
        }

        private static bool Interval_ValidateValue(object value)
        {
            // The boxed value is a double because the property is registered with that type; 0.5
            // passes, 0 and -1 fail.
            return (double)value > 0;
        }
        #endregion

        #region IsDecrementEnabledProperty
        /// <summary>
        /// Identifies the <see cref="IsDecrementEnabled"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsDecrementEnabledProperty;
        /// <summary>
        /// Gets or sets whether decrementing is enabled.
        /// </summary>
        /// <value>True is decrementing is enabled; false otherwise.</value>
        public bool IsDecrementEnabled
        {
            get { return (bool)GetValue(IsDecrementEnabledProperty); }
            set { SetValue(IsDecrementEnabledProperty, value); }
        }
        #endregion

        #region IsIncrementEnabledProperty
        /// <summary>
        /// Identifies the <see cref="IsIncrementEnabled"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsIncrementEnabledProperty;
        /// <summary>
        /// Gets or sets whether incrementing is enabled.
        /// </summary>
        /// <value>True is incrementing is enabled; false otherwise.</value>
        public bool IsIncrementEnabled
        {
            get { return (bool)GetValue(IsIncrementEnabledProperty); }
            set { SetValue(IsIncrementEnabledProperty, value); }
        }
        #endregion

        #region CornerRadiusProperty
        /// <summary>
        /// Identifies the <see cref="CornerRadius"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty;
        /// <summary>
        /// Gets or sets the corner radius of both buttons.
        /// </summary>
        /// <value>Corner radius.</value>
        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }
        /// <summary>
        /// Top keeps TopLeft and TopRight, bottom keeps BottomRight and BottomLeft, and the other
        /// corners become square: CornerRadius (1,2,3,4) gives top (1,2,0,0) and bottom (0,0,3,4).
        /// A TopButtonCornerRadius or BottomButtonCornerRadius set by hand is overwritten at the
        /// next CornerRadius change.
        /// </summary>
        private static void CornerRadiusPropertyChanged(DependencyObject control, DependencyPropertyChangedEventArgs e)
        {
            var spinButtons = control as SpinButtons;
            spinButtons.TopButtonCornerRadius = new CornerRadius(spinButtons.CornerRadius.TopLeft, spinButtons.CornerRadius.TopRight, 0.0, 0.0);
            spinButtons.BottomButtonCornerRadius = new CornerRadius(0.0, 0.0, spinButtons.CornerRadius.BottomRight, spinButtons.CornerRadius.BottomLeft);
        }
        #endregion

        #region TopButtonCornerRadiusProperty
        /// <summary>
        /// Identifies the <see cref="TopButtonCornerRadius"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty TopButtonCornerRadiusProperty;
        /// <summary>
        /// Gets or sets the corner radius of the top button.
        /// </summary>
        /// <value>Corner radius.</value>
        public CornerRadius TopButtonCornerRadius
        {
            get { return (CornerRadius)GetValue(TopButtonCornerRadiusProperty); }
            set { SetValue(TopButtonCornerRadiusProperty, value); }
        }
        #endregion TopButtonCornerRadiusProperty

        #region BottomButtonCornerRadiusProperty
        /// <summary>
        /// Identifies the <see cref="BottomButtonCornerRadius"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty BottomButtonCornerRadiusProperty;
        /// <summary>
        /// Gets or sets the corner radius of the bottom button.
        /// </summary>
        /// <value>Corner radius.</value>
        public CornerRadius BottomButtonCornerRadius
        {
            get { return (CornerRadius)GetValue(BottomButtonCornerRadiusProperty); }
            set { SetValue(BottomButtonCornerRadiusProperty, value); }
        }
        #endregion BottomButtonCornerRadiusProperty

        #region DecrementButton
        /// <summary>
        /// Identifies the <see cref="PreviewDecrementButtonClick"/> routed event.
        /// </summary>
        public static readonly RoutedEvent PreviewDecrementButtonClickEvent;
        /// <summary>
        /// Identifies the <see cref="DecrementButtonClick"/> routed event.
        /// </summary>
        public static readonly RoutedEvent DecrementButtonClickEvent;
        /// <summary>
        /// Occurs before the <see cref="SpinButtons.DecrementButtonClick"/>.
        /// </summary>
        public event RoutedEventHandler PreviewDecrementButtonClick
        {
            add
            {
                AddHandler(PreviewDecrementButtonClickEvent, value);
            }
            remove
            {
                RemoveHandler(PreviewDecrementButtonClickEvent, value);
            }
        }
        /// <summary>
        /// Occurs when the decrement button is clicked.
        /// </summary>
        public event RoutedEventHandler DecrementButtonClick
        {
            add
            {
                AddHandler(DecrementButtonClickEvent, value);
            }
            remove
            {
                RemoveHandler(DecrementButtonClickEvent, value);
            }
        }

        /// <summary>
        /// Apply the custom template.
        /// </summary>
        public override void OnApplyTemplate()
        {
            // The old parts are unhooked before the new ones are looked up, so reapplying a
            // template leaves no handler on discarded buttons and never subscribes the same button
            // twice.
            if (_incrementButton != null)
            {
                _incrementButton.Click -= IncrementButton_Click;
            }
            _incrementButton = GetTemplateChild("IncrementButton") as ButtonBase;
            if (_incrementButton != null)
            {
                _incrementButton.Click += IncrementButton_Click;
            }
            if (_decrementButton != null)
            {
                _decrementButton.Click -= DecrementButton_Click;
            }
            _decrementButton = GetTemplateChild("DecrementButton") as ButtonBase;
            if (_decrementButton != null)
            {
                _decrementButton.Click += DecrementButton_Click;
            }
            base.OnApplyTemplate();
        }

        private DelegateCommand _DecrementCommand;
        /// <summary>
        /// Implement a decrement command.
        /// </summary>
        public DelegateCommand DecrementCommand
        {
            // Built on first read and then reused, so the key bindings and any other user share
            // one instance.
            get { if (_DecrementCommand == null) _DecrementCommand = new DelegateCommand("DecrementCommand", typeof(SpinButtons), DecrementCommand_Execute); return _DecrementCommand; }
        }

        private void DecrementCommand_Execute(object parameter)
        {
            RaiseDecrementButtonClick();
        }

        internal void RaiseDecrementButtonClick()
        {
            // Example: if any PreviewDecrementButtonClick handler from the root down sets Handled,
            // DecrementButtonClick is never raised; otherwise a fresh args object carries it, so
            // the preview's Handled state does not carry over.
            var args = new RoutedEventArgs(PreviewDecrementButtonClickEvent);
            RaiseEvent(args);
            if (!args.Handled)
            {
                RoutedEventArgs decrementArgs = new RoutedEventArgs(DecrementButtonClickEvent);
                RaiseEvent(decrementArgs);
            }
        }
        private void DecrementButton_Click(object sender, RoutedEventArgs e)
        {
            // Button clicks take the same route as the command and the key bindings.
            RaiseDecrementButtonClick();
        }
        #endregion DecrementButton

        #region IncrementButton
        /// <summary>
        /// Identifies the <see cref="PreviewIncrementButtonClick"/> routed event.
        /// </summary>
        public static readonly RoutedEvent PreviewIncrementButtonClickEvent;
        /// <summary>
        /// Identifies the <see cref="IncrementButtonClick"/> routed event.
        /// </summary>
        public static readonly RoutedEvent IncrementButtonClickEvent;

        /// <summary>
        /// Occurs before the <see cref="SpinButtons.IncrementButtonClick"/>.
        /// </summary>
        public event RoutedEventHandler PreviewIncrementButtonClick
        {
            add
            {
                AddHandler(PreviewIncrementButtonClickEvent, value);
            }
            remove
            {
                RemoveHandler(PreviewIncrementButtonClickEvent, value);
            }
        }

        /// <summary>
        /// Occurs when the increment button is clicked.
        /// </summary>
        public event RoutedEventHandler IncrementButtonClick
        {
            add
            {
                AddHandler(IncrementButtonClickEvent, value);
            }
            remove
            {
                RemoveHandler(IncrementButtonClickEvent, value);
            }
        }

        private DelegateCommand _incrementCommand;
        /// <summary>
        /// Implement an increment command.
        /// </summary>
        public DelegateCommand IncrementCommand
        {
            // Built on first read and reused, as with DecrementCommand.
            get { if (_incrementCommand == null) _incrementCommand = new DelegateCommand("IncrementCommand", typeof(SpinButtons), IncrementCommand_Execute); return _incrementCommand; }
        }

        private void IncrementCommand_Execute(object parameter)
        {
            RaiseIncrementButtonClick();
        }

        internal void RaiseIncrementButtonClick()
        {
            // Mirrors RaiseDecrementButtonClick: a handled PreviewIncrementButtonClick stops
            // IncrementButtonClick from being raised.
            var args = new RoutedEventArgs(PreviewIncrementButtonClickEvent);
            RaiseEvent(args);
            if (!args.Handled)
            {
                var incrementArgs = new RoutedEventArgs(IncrementButtonClickEvent);
                RaiseEvent(incrementArgs);
            }
        }

        private void IncrementButton_Click(object sender, RoutedEventArgs e)
        {
            RaiseIncrementButtonClick();
        }
        #endregion IncrementButton
    }
}
