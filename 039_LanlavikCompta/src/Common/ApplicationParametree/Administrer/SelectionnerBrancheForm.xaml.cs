using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Interaction logic for SelectionnerBrancheForm.xaml
    /// </summary>
    public partial class SelectionnerBrancheForm : UIForm
    {
    }
}
