using Lanlavik.Windows;


namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Modales
{
    /// <summary>
    /// Logique d'interaction pour MesEditionsPersonnaliserDossierForm.xaml
    /// </summary>
    public partial class MesEditionsPersonnaliserDossierForm : Lanlavik.Progiciel.Windows.UIForm
    {

        /// <summary>
        /// Constructeur
        /// </summary>
        public MesEditionsPersonnaliserDossierForm() : base()
        {
            // InitializeComponent must run first so x_CheckBoxRepriseEtalon exists before
            // AfficherModale reads it.
            InitializeComponent();
        }

        /// <summary>
        /// Afficher la modal
        /// </summary>
        /// <param name="reprendreEtalon">réponse de l'utilisateur : Reprendre les modèles nationaux sans surcharge OUI/NON</param>
        public Lanlavik.Windows.DialogResult AfficherModale(out bool reprendreEtalon)
        {
            // The checkbox is read only after ShowDialog returns, so the answer reflects the state
            // at closing, whether the dialog was confirmed or cancelled.
            var retour = ShowDialog();
            // IsChecked is nullable; .Value throws if the checkbox is left in the indeterminate
            // state.
            reprendreEtalon = x_CheckBoxRepriseEtalon.IsChecked.Value;
            return retour;
        }
    }
}
