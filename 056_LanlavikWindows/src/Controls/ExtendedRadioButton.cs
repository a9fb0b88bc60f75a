using System.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Bouton radio des écrans de la suite.
    /// </summary>
    public class ExtendedRadioButton : RadioButton
    {
    }
}
