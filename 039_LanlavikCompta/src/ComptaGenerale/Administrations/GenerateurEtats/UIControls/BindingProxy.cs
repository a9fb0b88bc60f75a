/*
 * A Freezable holding one Data dependency property; since a Freezable placed in resources inherits
 * the DataContext, a binding stored in Data can be reached from elements outside the visual tree,
 * such as grid columns.
 */
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIControls
{
        public class BindingProxy : Freezable
        {
            #region Overrides of Freezable

            /// <summary>
            /// Freezable calls this factory to make new instances, for example when it clones the
            /// object.
            /// </summary>
            protected override Freezable CreateInstanceCore()
            {
                return new BindingProxy();
            }

            #endregion

            public object Data
            {
                get { return GetValue(DataProperty); }
                set { SetValue(DataProperty, value); }
            }

            // Using a DependencyProperty as the backing store for Data.  This enables animation, styling, binding, etc...
            public static readonly DependencyProperty DataProperty =
                DependencyProperty.Register("Data", typeof(object), typeof(BindingProxy), new UIPropertyMetadata(null));
        }
    }
