/*
 * Declares a Slider subclass with no added members and a binding behavior for it whose main bound
 * property is Value. While attached, the behavior swallows mouse presses unless
 * EditOnBindingExpression allows editing, and it pushes every Value change to the binding sources
 * through UpdateSourceOfBindingExpression. OnDetach removes the two handlers that OnAttach added.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// An extended version of <see cref="System.Windows.Controls.Slider"/> which enables
    /// several functionnalities.
    /// </summary>
    public class ExtendedSlider : Slider
    {
        #region Constructor

        /// <summary>
        /// Initialize a new instance of <see cref="Lanlavik.Windows.Controls.ExtendedSlider"/>
        /// class.
        /// </summary>
        public ExtendedSlider()
        {
        }
        #endregion
    }

    /// <summary>
    /// BindingBehavior for <see cref="Lanlavik.Windows.Controls.ExtendedSlider"/>
    /// type.
    /// </summary>
    public class ExtendedSliderBindingBehavior : ControlBindingBehavior
    {
        #region Methods

        /// <summary>
        /// Slider.ValueProperty is the one property the base behavior treats as the main binding.
        /// </summary>
        protected override System.Windows.DependencyProperty[] MainBindingProperties
        {
            get
            {
                return new[] { Slider.ValueProperty };
            }
        }

        protected override System.Type InternalGetType()
        {
            return typeof(ExtendedSlider);
        }

        protected override void OnAttach(System.Windows.FrameworkElement frameworkElement)
        {
            base.OnAttach(frameworkElement);
            // The direct cast throws InvalidCastException for any element that is not an
            // ExtendedSlider, so the behavior may only be attached to that type.
            ExtendedSlider extendedControl = (ExtendedSlider)frameworkElement;
            extendedControl.PreviewMouseDown += new MouseButtonEventHandler(slider_PreviewMouseDown);
            extendedControl.ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(slider_ValueChanged);
        }

        protected override void OnDetach(System.Windows.FrameworkElement frameworkElement)
        {
            base.OnDetach(frameworkElement);
            ExtendedSlider extendedControl = (ExtendedSlider)frameworkElement;
            // New delegate instances still unsubscribe, because delegates compare equal by target
            // and method, matching those added in OnAttach.
            extendedControl.PreviewMouseDown -= new MouseButtonEventHandler(slider_PreviewMouseDown);
            extendedControl.ValueChanged -= new System.Windows.RoutedPropertyChangedEventHandler<double>(slider_ValueChanged);
        }

        private void slider_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            ExtendedSlider extendedControl = (ExtendedSlider)sender;
            System.Windows.Data.BindingExpression[] bindingExpressions = GetInternalBindingExpressions(extendedControl);
            // With no binding expressions there is nothing to push.
            if (bindingExpressions != null)
            {
                UpdateSourceOfBindingExpression(bindingExpressions, extendedControl);
            }
        }

        private void slider_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (!EditOnBindingExpression((System.Windows.DependencyObject)sender))
            {
                // A handled preview event stops the press from reaching the slider's parts, so
                // clicks and drags cannot change Value when editing is refused.
                e.Handled = true;
            }
        }
        #endregion
    }
}
