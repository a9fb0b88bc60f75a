using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.UIControls
{
    /// <summary>
    /// Logique d'interaction pour AssociesControl.xaml
    /// </summary>
    public partial class AssociesControl : UIControl
    {
        /// <summary>
        /// Hosts the identification and structure-link tabs and the read-only partner grid; the
        /// tabs show whatever partner the data context supplies, and the grid binds to
        /// DATAASSOCIESSIGNATURE.TIASSOCIE.
        /// </summary>
        public AssociesControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Place le focus sur le premier champ du formulaire d'ajout
        /// </summary>
        public void SetFocusAjouter()
        {
            // The identification tab must be brought forward first, otherwise its nested name
            // field may not be loaded or visible and cannot take the focus.
            this.x_ongletIdentification.Focus();
            this.x_controlAssociesIdentification.SetFocusAjouter();
        }
    }
}
