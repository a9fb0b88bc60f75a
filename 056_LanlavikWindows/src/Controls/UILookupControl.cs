using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Présentation du contenu d'un conteneur de lookup (la liste et ses volets) ; son modèle vient du style du type.
    /// </summary>
    public class UILookupControl : ContentControl
    {
        static UILookupControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(UILookupControl), new FrameworkPropertyMetadata(typeof(UILookupControl)));
        }
    }
}
