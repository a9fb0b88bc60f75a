using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Interaction logic for ModifierBrancheForm.xaml
    /// </summary>
    public partial class ModifierBrancheForm : UIForm
    {
    }
}
