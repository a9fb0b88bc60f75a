// Stand-in for the Xceed Extended WPF Toolkit (Xceed.Wpf.Toolkit), a third-party control library that
// no package registry serves: the licence key holder that the code sets before creating a property
// grid. The stand-in has no licensed feature, so the key is only kept.
[assembly: System.Windows.Markup.XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]
[assembly: System.Windows.Markup.XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit.PropertyGrid")]

namespace Xceed.Wpf.Toolkit
{
    public static class Licenser
    {
        public static string LicenseKey { get; set; }
    }
}
