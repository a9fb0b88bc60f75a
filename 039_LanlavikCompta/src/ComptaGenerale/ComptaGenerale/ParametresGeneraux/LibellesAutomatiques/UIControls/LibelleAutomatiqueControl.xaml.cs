/*
 * Code-behind for a WPF control whose whole layout comes from its XAML; the class only builds that
 * markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

using Lanlavik.Windows;
using Lanlavik.Windows.Controls;

using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General;
using Lanlavik.CFGIP.General.Contracts;



namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.UIControls
{
    /// <summary>
    /// Interaction logic for LibelleAutomatiqueControl.xaml
    /// </summary>
    public partial class LibelleAutomatiqueControl : UIControl
    {
        #region Constructeur

        public LibelleAutomatiqueControl()
        {
            // Must run in the constructor, since InitializeComponent loads the XAML and assigns
            // its named elements.
            InitializeComponent();
        }

        #endregion
    }
}
