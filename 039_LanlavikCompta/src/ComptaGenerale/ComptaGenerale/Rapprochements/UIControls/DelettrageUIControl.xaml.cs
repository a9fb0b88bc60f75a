using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIControls
{
    /// <summary>
    /// Composant graphique de la fiche du bloc fonctionnel de delettrage regroupant les compte à lettrer.
    /// </summary>
    public partial class DelettrageUIControl : UIControl  
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="DelettrageUIControl"/>.
        /// </summary>
        public DelettrageUIControl()
        {
            // Loads the XAML, which creates xListeComptes. SelectionnerComptes must not be called
            // before this has run, or the field is still null.
            this.InitializeComponent();
        }

        #region Méthodes

        /// <summary>
        /// Méthode indiquant que ce sont tout les comptes qui sont sélectionnés que ce soit pour le composant graphique ou pour le bloc fonctionnel
        /// </summary>
        public void SelectionnerComptes()
        {
            // This forwards to the shared account list, so the unmatching screen selects rows
            // exactly as the automatic matching screen does. Any update of the selection state is
            // left to the caller.
            xListeComptes.SelectionnerComptes();
        }

        #endregion Méthodes

    }
}
