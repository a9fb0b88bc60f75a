/*
 * Holds one object in a DataContext dependency property whose default is null. Because the class
 * is a Freezable, the value can be set by one WPF binding and read by another.
 */
using System.Windows;

namespace Lanlavik.Windows.Controls
{
    public class BindingProxy : Freezable
    {
        #region "Freezable"

        /// <summary>
        /// Freezable builds its copies through this factory and then copies the property values, so
        /// it must return a BindingProxy for a clone to keep the right type.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new BindingProxy();
        }

        #endregion

        #region "Dependency Property"

        #region DataContext

        /// <summary>
        /// DataContext Dependency Property
        /// </summary>
        public static readonly DependencyProperty DataContextProperty = DependencyProperty.Register("DataContext", typeof(object), typeof(BindingProxy), new UIPropertyMetadata(null));

        /// <summary>
        /// Gets or sets the DataContext property.
        /// </summary>
        public object DataContext
        {
            get
            {
                return this.GetValue(DataContextProperty);
            }

            set
            {
                this.SetValue(DataContextProperty, value);
            }
        }

        #endregion

        #endregion
    }
}
