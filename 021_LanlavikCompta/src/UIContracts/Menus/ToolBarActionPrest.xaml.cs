/*
 * WPF toolbar whose constructor, after loading its XAML, points the administration online-help
 * button at an address built from the "Administration_Url" key.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.Common.Transverses;

namespace Lanlavik.Compta.UIContracts.Menus
{
    /// <summary>
    /// Description de la toolbar normale
    /// </summary>
    public sealed partial class ToolBarActionPrest : ToolBarRootAction
    {
        public ToolBarActionPrest()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because the XAML-named button field is assigned
            // only during that call.
            x_ToolBarButtonActionAideEnLigne_Admin.Url = AideEnLigneRules.ConstruireAdresseVersionnee("Administration_Url");
        }
    }
}
