using System.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Case à cocher des écrans de la suite.
    /// </summary>
    public class ExtendedCheckBox : CheckBox
    {
    }
}
