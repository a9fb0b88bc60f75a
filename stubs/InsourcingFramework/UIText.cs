// Stand-in (outside WPF framework, see XmlnsDefinitions.cs): the framework's text element, a text block.
using System.Windows.Controls;

namespace InsourcingFramework.Windows
{
    /// <summary>
    /// Texte affiché dans un écran (libellé).
    /// </summary>
    public class UIText : TextBlock
    {
    }
}
