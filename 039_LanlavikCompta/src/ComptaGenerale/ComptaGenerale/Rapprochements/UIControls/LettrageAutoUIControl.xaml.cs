using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIControls
{
    /// <summary>
    /// Composant graphique de la fiche du bloc fonctionnel de lettrage auto regroupant les comptes à lettrer.
    /// </summary>
    public partial class LettrageAutoUIControl : UIControl 
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="LettrageAutoUIControl"/>.
        /// </summary>
        public LettrageAutoUIControl()
        {
            // Loads the XAML and creates xListeComptes, which SelectionnerComptes uses.
            this.InitializeComponent();
        }

        #region Méthodes

        /// <summary>
        /// Méthode permettant de sélectionner l'ensemble des données du datagrid listant les comptes. 
        /// </summary>
        public void SelectionnerComptes()
        {
            // This forwards to the same shared list used by the unmatching screen, so select-all
            // behaves identically in both screens.
            xListeComptes.SelectionnerComptes();
        }
        #endregion Méthodes
    }
}
