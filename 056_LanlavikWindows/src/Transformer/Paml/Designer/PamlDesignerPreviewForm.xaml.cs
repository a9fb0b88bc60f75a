#if CLIENT
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Media;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
	/// <summary>
	/// Interaction logic for PamlDesignerPreviewForm.xaml
	/// </summary>
	public partial class PamlDesignerPreviewForm : UIFormBase
	{
        private List<Type> _desactivatedComponents = new List<Type>() { typeof(Lookup) };

        public PamlDesignerPreviewForm(PamlDesignerControl owner)
        {
            InitializeComponent();

            OwnerControl = owner;

            this.xXAMLPresenter.PreviewMouseDown += XXAMLPresenter_PreviewMouseDown;
        }

        private void XXAMLPresenter_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            if (e.OriginalSource == null)
            {
                return;
            }
            var realComponent = ExtendedVisualTreeHelper.GetRealComponent(e.OriginalSource as FrameworkElement);

            if (!_desactivatedComponents.Contains(realComponent.GetType()))
            {
                e.Handled = false;
            }
        }
        
        public PamlDesignerControl OwnerControl
        {
			get;
			set;
		}

        private void tbWithEnter_KeyDown(object sender, KeyEventArgs e)
        {
            BindingExpression be;

            if (e.Key == Key.Enter)
            {
                TextBox tb = (TextBox)sender;
                be = tb.GetBindingExpression(TextBox.TextProperty);
                be.UpdateSource();
            }
        }

        private void tbWithEnter_LostFocus(object sender, RoutedEventArgs e)
        {
            BindingExpression be;

            TextBox tb = (TextBox)sender;
            be = tb.GetBindingExpression(TextBox.TextProperty);
            be.UpdateSource();
        }

        private void xSelectControl_Click(object sender, RoutedEventArgs e)
        {
            Lanlavik.Windows.DialogBox.ShowMessage("Transformer.PamlDesignerPreviewForm.ShowControlMessage", MessageBoxButton.OK);
        }
    }

    public sealed class ShouldUpdatePreviewConverterClass : IValueConverter
    {
        #region IValueConverter Members

        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool bShouldUpdateMode = (bool)value;
            if (bShouldUpdateMode == false)
            {
                return Visibility.Visible;
            }
            else
            {
                return Visibility.Hidden;
            }                
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }

    public sealed class ScaleFactorPerCentConverterClass : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double dScaleFactor = (double)value;
            if (dScaleFactor >= 0)
            {
                return ((int)(100 + (dScaleFactor * 100))).ToString(culture);
            }
            else
            {
                return ((int)((1 / (1 + -dScaleFactor)) * 100)).ToString(culture);
            }            
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double scaleFactor = double.Parse((string)value, culture);
            if (scaleFactor >= 100d)
            {
                return (scaleFactor - 100d) / 100d;
            }
            else
            {
                return 1d - (1 / (scaleFactor / 100d));
            }
        }
    }

    public sealed class ScaleFactorConverterClass : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double scaleFactor = (double)value;
            if (scaleFactor >= 0)
            {
                return (1d + scaleFactor);
            }
            else
            {
                return (1d / (1d - scaleFactor));
            }
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
#endif
