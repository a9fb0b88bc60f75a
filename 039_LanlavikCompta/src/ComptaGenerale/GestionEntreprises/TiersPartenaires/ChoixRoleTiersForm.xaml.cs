/*
 * Shows a modal dialog for picking the role of a new tiers: the module adds a blank item when it
 * is initialized, and OuvrirChoixRoleTiers returns that item's RoleTiers when the dialog closes
 * with OK, or null on any other result.
 */
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.ChoixRoleTiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
    /// <summary>
    /// Interaction logic for ChoixRoleTiersForm.xaml
    /// </summary>
    public partial class ChoixRoleTiersForm : UIForm
    {
        public ChoixRoleTiersForm()
        {
            InitializeComponent();
            InitializeModule();
        }

        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<ChoixRoleTiersModule>();
        }

        new public ChoixRoleTiersModule Module 
        {
            // The cast gives typed access to the module; it throws an invalid cast exception if
            // InternalModule holds a different module type.
            get { return (ChoixRoleTiersModule)InternalModule; }
        }

        /// <summary>
        /// Méthode permettant d'ouvrir la fenêtre du choix du rôle du nouveau tiers.
        /// </summary>
        public EnumRoleTiers? OuvrirChoixRoleTiers()
        {
            EnumRoleTiers? resultat = null;

            if (ShowDialog() == DialogResult.OK)
            {
                // The role is read only on OK, so cancelling leaves the result null even if a role
                // was picked.
                resultat = Module.CurrentItem.RoleTiers;
            }

            return resultat;
        }
    }

    public class ChoixRoleTiersModule : UIItemModule<ChoixRoleTiersUI,ChoixRoleTiersUIView>
    {
        public override void OnInitialized()
        {
            base.OnInitialized();

            Manager.Add();
        }
    }
}
