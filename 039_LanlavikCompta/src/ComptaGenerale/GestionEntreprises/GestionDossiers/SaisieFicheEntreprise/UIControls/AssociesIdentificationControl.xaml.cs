using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.UIControls
{
    /// <summary>
    /// Logique d'interaction pour AssociesIdentificationControl.xaml
    /// </summary>
    public partial class AssociesIdentificationControl : UIControl
    {
        #region constructeurs
        /// <summary>
        /// Its data context must expose TIMPERSONNE, since the denomination panel binds its own
        /// data context to that property.
        /// </summary>
        public AssociesIdentificationControl()
        {
            InitializeComponent();
        }
        #endregion constructeurs

        #region fonctions
        /// <summary>
        /// Only the name field is focused, through the denomination panel; call this after the
        /// identification tab is shown.
        /// </summary>
        public void SetFocusAjouter()
        {
            //Dans le cas d'un ajout, on met le focus sur le nom de l'associé.
            this.x_controlDenominationEntreprise.FocusSurElement(ElementAFocuser.Nom);
        }
        #endregion fonctions
    }
}
