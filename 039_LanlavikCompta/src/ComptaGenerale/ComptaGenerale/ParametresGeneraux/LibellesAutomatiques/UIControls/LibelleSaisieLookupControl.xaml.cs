/*
 * Code-behind for a lookup form container whose content is declared in XAML; the class adds
 * nothing beyond loading that markup.
 */
#region Includes


using System.Windows;
using System.Windows.Controls;

using Lanlavik.Windows;
using Lanlavik.Windows.Controls;



#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.UIControls
{
    /// <summary>
    /// Interaction logic for LibelleSaisieLookupControl.xaml
    /// </summary>
    public partial class LibelleSaisieLookupControl : Lanlavik.Windows.Controls.UIFormLookupContainerBase
    {
        public LibelleSaisieLookupControl()
        {
            // InitializeComponent loads the XAML into this instance and assigns its named elements
            // to generated fields.
            InitializeComponent();
        }

    }
}
