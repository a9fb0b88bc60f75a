/*
 * Code-behind for another WPF control defined wholly in XAML, adding no logic of its own beyond
 * loading that markup.
 */
using System.Windows.Controls;

using Lanlavik.Windows;
using Lanlavik.Windows.Controls;

using Lanlavik.CFGIP.General.Contracts;




namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.UIControls
{
    /// <summary>
    /// Interaction logic for LibelleComplementaireControl.xaml
    /// </summary>
    public partial class LibelleComplementaireControl : UIControl
    {
        #region Constructeur

        public LibelleComplementaireControl()
        {
            // Without this call the control would show none of its XAML content.
            InitializeComponent();
        }

        #endregion
    }
}
