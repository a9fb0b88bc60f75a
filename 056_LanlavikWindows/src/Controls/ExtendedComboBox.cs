using System.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Liste déroulante des écrans de la suite.
    /// </summary>
    public class ExtendedComboBox : ComboBox
    {
    }
}
