/*
 * Code-behind for a XAML control whose constructor only builds the markup-declared visual tree
 * through InitializeComponent, adding no state or behaviour.
 */
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Input.Primitives;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIControls
{
	/// <summary>
	/// Logique d'interaction pour SaisieRepartitionUIControl.xaml
	/// </summary>
    public partial class SaisieRepartitionUIControl
    {
        #region Constructeurs
        
        /// <summary>
        /// Constructeur
        /// </summary>
		public SaisieRepartitionUIControl()
        {
            InitializeComponent();
        }
        #endregion
    }
}
