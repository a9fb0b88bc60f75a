// Stand-in for an outside WPF framework that no package registry serves: its XAML namespace
// (http://schemas.insourcing-software.com/wpf/presentation/netfx/framework) with the text element
// UIText, and its {Loc KEY} markup extension, which it adds to the WPF presentation namespace.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.insourcing-software.com/wpf/presentation/netfx/framework", "InsourcingFramework.Windows")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "InsourcingFramework.Windows.Markup")]
