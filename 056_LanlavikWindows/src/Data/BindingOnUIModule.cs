/*
 * A WPF Binding subclass whose constructors convert with the current culture and report source
 * exceptions as validation errors; it also carries a XAML position and a user converter.
 */
namespace Lanlavik.Windows.Data
{

using System.Windows.Data;
using System.Globalization;


internal class BindingOnUIModule : Binding
{
    internal BindingOnUIModule()
        : this(null)
    {
    }

    internal BindingOnUIModule(string path)
        : base(path)
    {
        this.ConverterCulture = CultureInfo.CurrentCulture;
        this.ValidatesOnExceptions = true;
    }

    public XamlInfo XamlInfo { get; set; }

    internal IValueConverter UserConverter { get; set; }
}
}
