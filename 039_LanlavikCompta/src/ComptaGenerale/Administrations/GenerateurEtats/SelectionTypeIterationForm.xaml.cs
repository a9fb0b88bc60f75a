using Lanlavik.Windows.Host;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Logique d'interaction pour SelectionTypeIterationForm.xaml
    /// </summary>
    public partial class SelectionTypeIterationForm : Lanlavik.Progiciel.Windows.UIForm
    {
        /// <summary>
        /// Contructeur de la forme
        /// </summary>
        public SelectionTypeIterationForm()
            : base()
        {
            // Initialisation des composants
            InitializeComponent();

            // Iterating by layout type is the default choice.
            x_IterationTypeFormeRadioButton.IsChecked = true;
        }

        /// <summary>
        /// Affiche la modale
        /// </summary>
        public bool AfficherModale()
        {
            this.ShowDialog(DialogHostButton.Cancel);
            // Returns true only when business class iteration is chosen. An unset radio button
            // counts as false, and so does closing the dialog.
            return x_IterationClasseMetierRadioButton.IsChecked.HasValue ? x_IterationClasseMetierRadioButton.IsChecked.Value : false;
        }
    }
}
