using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.DocumentManagement;
using Lanlavik.Data.FormatState;
using Lanlavik.Data.IO;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace Lanlavik.Windows.DocumentManagement.Viewers
{
    #region ViewerButtonsToVisibilityConverter

    /// <summary>
    /// Convertit un enum de la visibilité des bouton en objet utilisable pour le "visibility"
    /// </summary>
    [ValueConversion(typeof(ViewerToolbarButtons), typeof(Visibility))]
    internal sealed class ViewerButtonsToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Returns Visible only when every flag in the parameter is also set on the bound value.
        /// With value A|B, a parameter naming A gives Visible, and one naming A and C gives
        /// Collapsed. A parameter that parses to zero always gives Visible, because (x &amp; 0) ==
        /// 0.
        /// </summary>
        private static object Convert(object value, object parameter)
        {
            // The value must be a boxed ViewerToolbarButtons and the parameter must be a string,
            // or the casts throw.
            ViewerToolbarButtons buttons = (ViewerToolbarButtons)value;
            System.Windows.Markup.ValueSerializer vs = System.Windows.Markup.ValueSerializer.GetSerializerFor(buttons.GetType());
            if (vs.CanConvertFromString((string)parameter, null))
            {
                ViewerToolbarButtons paramButtons = (ViewerToolbarButtons)vs.ConvertFromString((string)parameter, null);
                if ((buttons & paramButtons) == paramButtons)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
            // A parameter the serializer cannot parse throws instead of falling back to a
            // visibility.
            throw new ArgumentException("parameter must be a ViewerToolbarButtons type in string format");
        }

        private static object ConvertBack()
        {
            // The converter is meant for one-way bindings only.
            throw new NotImplementedException("ViewerButtonsToVisibilityConverter: ConvertBack not implemented (OneWay)");
        }

        #region IValueConverter Members

        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Convert(value, parameter);
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return ConvertBack();
        }
        #endregion
    }
    #endregion

    #region ViewerToolbar

    internal sealed class ViewerToolbar : System.Windows.Controls.Control
    {
        #region Properties

        private ExtendedTextBox CurrentPageTextBox
        {
            set
            {
                // Handlers are detached from the previous text box before the new one is stored,
                // so re-applying the template does not leave two boxes wired to these handlers.
                if (_currentPageTextBox != null)
                {
                    _currentPageTextBox.KeyDown -= new KeyEventHandler(CurrentPageTextBox_KeyDown);
                    _currentPageTextBox.PreviewLostKeyboardFocus -= new KeyboardFocusChangedEventHandler(CurrentPageTextBox_PreviewLostKeyboardFocus);
                }
                _currentPageTextBox = value;
                if (_currentPageTextBox != null)
                {
                    _currentPageTextBox.KeyDown += new KeyEventHandler(CurrentPageTextBox_KeyDown);
                    _currentPageTextBox.PreviewLostKeyboardFocus += new KeyboardFocusChangedEventHandler(CurrentPageTextBox_PreviewLostKeyboardFocus);
                }
            }
        }
        private ExtendedTextBox _currentPageTextBox;
        #endregion

        #region Constructor

        static ViewerToolbar()
        {
            // The default style is looked up by this type, so a theme style keyed on ViewerToolbar
            // must supply the template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ViewerToolbar), new FrameworkPropertyMetadata(typeof(ViewerToolbar)));
        }
        #endregion

        #region Events

        private static void CurrentPageTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Enter:
                    // Enter commits the typed page number to the bound source. Escape reloads the
                    // source value and discards the edit. Both assume TextBox.Text is bound, since
                    // a missing binding returns null here.
                    BindingExpression bindingExpressionEnter = BindingOperations.GetBindingExpression((DependencyObject)sender, TextBox.TextProperty);
                    bindingExpressionEnter.UpdateSource();
                    break;
                case Key.Escape:
                    BindingExpression bindingExpressionEscape = BindingOperations.GetBindingExpression((DependencyObject)sender, TextBox.TextProperty);
                    bindingExpressionEscape.UpdateTarget();
                    break;
            }
        }

        private static void CurrentPageTextBox_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Losing focus reloads the source value, so only Enter commits a page number and any
            // other way of leaving the box discards the edit.
            BindingExpression bindingExpressionTab = BindingOperations.GetBindingExpression((DependencyObject)sender, TextBox.TextProperty);
            bindingExpressionTab.UpdateTarget();
        }
        #endregion

        #region Methods

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The lookup uses "as", so a template without an ExtendedTextBox named
            // xViewer_CurrentPage leaves the toolbar without its Enter, Escape and focus handling.
            CurrentPageTextBox = GetTemplateChild("xViewer_CurrentPage") as ExtendedTextBox;
        }
        #endregion
    }
    #endregion
}
