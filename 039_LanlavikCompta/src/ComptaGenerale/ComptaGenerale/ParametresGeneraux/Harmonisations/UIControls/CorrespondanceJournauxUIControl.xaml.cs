/*
 * Code-behind for a UIControl that adds nothing beyond its constructor, so its layout and
 * behaviour come from the XAML markup and the base class.
 */
using System.Windows.Controls;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.UIControls
{
    /// <summary>
    /// Interaction logic for CorrespondanceJournauxUIControl.xaml
    /// </summary>
    public partial class CorrespondanceJournauxUIControl : UIControl
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        public CorrespondanceJournauxUIControl()
        {
            // Loads the XAML content; named elements from the markup stay null until this call
            // returns.
            InitializeComponent();
        }

        #endregion
    }
}
