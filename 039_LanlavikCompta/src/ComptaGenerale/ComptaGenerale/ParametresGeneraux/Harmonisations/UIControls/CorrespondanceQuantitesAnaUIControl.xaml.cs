/*
 * Code-behind with no logic of its own: the XAML markup and the UIControl base supply everything.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.UIControls
{
    /// <summary>
    /// Interaction logic for CorrespondanceQuantitesAnaUIControl.xaml
    /// </summary>
    public partial class CorrespondanceQuantitesAnaUIControl : UIControl
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        public CorrespondanceQuantitesAnaUIControl()
        {
            // Must run first, because named elements in the markup are only assigned here.
            InitializeComponent();
        }

        #endregion
    }
}
