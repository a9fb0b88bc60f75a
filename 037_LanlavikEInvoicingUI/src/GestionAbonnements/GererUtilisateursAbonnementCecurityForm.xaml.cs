using Lanlavik.EInvoicing.UI.GestionAbonnements.RattachementUtilisateur;
using Lanlavik.EInvoicing.UIEntities.GestionAbonnements.RattachementUtilisateur;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System.Windows;

namespace Lanlavik.EInvoicing.UI.GestionAbonnements
{
    /// <summary>
    /// Logique d'interaction pour GererUtilisateursAbonnementCecurityForm.xaml
    /// </summary>
    public partial class GererUtilisateursAbonnementCecurityForm : UIForm
    {
        private void InitializeModule()
        {
            // The module must be created after InitializeComponent, because the Module accessor
            // casts InternalModule to this type.
            this.InternalModule = UIModuleFactory.CreateModule<GererUtilisateursAbonnementCecurityModule>();
        }

        /// <summary>
        /// Accesseur sur le module.
        /// </summary>
        public new GererUtilisateursAbonnementCecurityModule Module
        {
            get
            {
                return (GererUtilisateursAbonnementCecurityModule)base.InternalModule;
            }
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        public GererUtilisateursAbonnementCecurityForm()
        {
            this.InitializeComponent();
            // Relies on InitializeComponent having run first.
            this.InitializeModule();
        }

        /// <summary>
        /// Affiche la boite de dialogue de saisie.
        /// </summary>
        /// <returns>Le résultat de la saisie.</returns>
        public DialogResult ShowDialog(string siretEntreprise, string idAbonnementAchats, string idAbonnementVentes)
        {
            //On charge le siret de l'interlocuteur (Pour pouvoir créer des utilisateurs)
            Module.SiretEntreprise = siretEntreprise;
            //On charge la liste de ses utilisateurs
            Module.ChargerUtilisateurs(idAbonnementAchats, idAbonnementVentes);
            // The siret and the user list are set before the window opens, so the first display
            // and the user-creation flow already have them.
            return base.ShowDialog();
        }
    }
}
