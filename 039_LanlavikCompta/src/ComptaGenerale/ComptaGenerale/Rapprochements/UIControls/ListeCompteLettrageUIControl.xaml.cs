using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Animation;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIControls
{
    /// <summary>
    /// Composant graphique listant les comptes à lettrer.
    /// </summary>
    public partial class ListeCompteLettrageUIControl : UIControl 
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ListeCompteLettrageUIControl"/>.
        /// </summary>
        public ListeCompteLettrageUIControl()
        {
            // Loads the XAML and creates xDataGridListeComptes, which SelectionnerComptes relies
            // on being set.
            this.InitializeComponent();
        }

        /// <summary>
        /// Sélectionne les Comptes de l'afficheur des comptes .
        /// </summary>
        public void SelectionnerComptes()
        {
            // On stocke le binding sur la mise à jour de l'état de la sélection pour le désactiver le temps du select 
            // pour éviter un rafraichissement.
            Binding reset = this.xDataGridListeComptes.IsSelectionRowReadOnlyBinding;
            // The saved binding may be null, and putting it back afterwards then leaves the grid
            // as it was. Clearing it must come before SelectAll so the select-all runs without
            // that binding attached.
            this.xDataGridListeComptes.IsSelectionRowReadOnlyBinding = null;
            // Selects every row currently in the grid, and does nothing when the grid is empty. No
            // selection state is pushed from here: updating it is left to the screen that calls
            // this method.
            this.xDataGridListeComptes.SelectAll();
            // On remet le binding en place pour le reste des opérations. La mise à jour de l'état de la selection est faite par le user control 
            // appelant.
            this.xDataGridListeComptes.IsSelectionRowReadOnlyBinding = reset;
        }
    }
}
